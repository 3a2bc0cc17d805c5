/*
 * Defines a limit template: an optional order value, a months count, an optional start date and an
 * owning organisation. It also holds an optional maximum product price, the price type used, and
 * which documents count toward the limit.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class LimitTemplateDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal? OrderValue { get; set; }
        public int MonthsCount { get; set; }
        public DateTime? ValidFrom { get; set; }
        public long OrganisationId { get; set; }
        public decimal? MaxProductPrice { get; set; }
        public TypCeny LimitThreshold { get; set; }
        public OdCzegoLiczycLimity DocumentTypesForLimit { get; set; }
    }
}
