/*
 * Liquid model of one basket line. It holds product identity, net and gross prices with the VAT
 * rate, quantity, optional weight and attached individualizations. It also holds a string map of
 * attribute-to-feature names and a string-keyed map of decimal stock amounts.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Liquid.Interfaces;

namespace EvroTec.Hurt.Model.LiquidModels.Web.BasketItem
{
    public class BasketItemModelLiquid : ILiquidModel
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public decimal NetPrice { get; set; }

        public decimal GrossPrice { get; set; }

        public decimal VatRate { get; set; }

        public decimal Quantity { get; set; }

        /// <summary>
        /// The weight is nullable, so a line without a known weight stays null instead of 0.
        /// </summary>
        public decimal? Weigth { get; set; }

        public BasicIndividualizationLiquid[] Individualizations { get; set; }

        public Dictionary<string, string> NazwaAtrybutuVsNazwaCechy { get; set; }

        public Dictionary<string, decimal> StanWMagazynie { get; set; }
    }
}
