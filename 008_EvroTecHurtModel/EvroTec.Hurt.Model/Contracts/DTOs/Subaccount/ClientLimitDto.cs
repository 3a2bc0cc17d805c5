/*
 * Reports a client's purchase limit: the total, used and remaining amounts, an optional validity
 * window, the price type the limit uses, and which documents count toward it.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class ClientLimitDto
    {
        public decimal? LimitValue { get; set; }
        public decimal UsedLimitValue { get; set; }
        public decimal RemainingLimitValue { get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public TypCeny LimitThreshold { get; set; }
        public OdCzegoLiczycLimity DocumentTypesForLimit { get; set; }
    }
}
