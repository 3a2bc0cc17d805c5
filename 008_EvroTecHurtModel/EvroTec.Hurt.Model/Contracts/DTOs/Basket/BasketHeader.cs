using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Basket
{
    /// <summary>
    /// Nagłówek koszyka na liście koszyków klienta.
    /// </summary>
    public class BasketHeader
    {
        public long Id { get; set; }

        public string FrontName { get; set; }

        public DateTime ModificationDate { get; set; }
    }
}
