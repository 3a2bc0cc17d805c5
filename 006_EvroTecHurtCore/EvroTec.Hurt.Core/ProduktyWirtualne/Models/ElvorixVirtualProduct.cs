/*
 * Holds one product row mapped from the CSV. Text columns are stored as strings, the three price
 * columns as nullable decimals, and extra configured feature columns go in a name-to-value map.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.ProduktyWirtualne.Models
{
    public class ElvorixVirtualProduct
    {
        public string PartNumber { get; set; }
        public string NewName { get; set; }
        public string NewPartNumber { get; set; }
        public string NewPcd { get; set; }
        public string NewEt { get; set; }
        /// <summary>
        /// Prices are nullable, so a price cell can be left without a value.
        /// </summary>
        public decimal? NewPriceNetRetail { get; set; }
        public decimal? NewLevel1PriceNet { get; set; }
        public decimal? NewMinimumRetailPriceNet { get; set; }
        public string Color { get; set; }
        public string NewColor { get; set; }
        public string NewCb { get; set; }
        public string NewPic { get; set; }
        public string NewEan { get; set; }
        public string NewProductCardColor { get; set; }
        public string NewDescription { get; set; }
        public string NewYt { get; set; }
        public string New3d { get; set; }
        /// <summary>
        /// Feature values keyed by header name. Stays null when the row has none.
        /// </summary>
        public Dictionary<string, string> Features { get; set; }
    }
}
