/*
 * Holds a payment limit amount for a tax number as of a given date.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.OnlinePayments
{
    public class EvrotecPayLimitDto
    {
        public string Nip { get; set; }
        public decimal Limit { get; set; }
        public DateTime Date { get; set; }
    }
}
