/*
 * Bundles a document with seller data, a price level and a price level lookup for export, and
 * computes totals per VAT rate from the document's line items.
 */
using EvroTec.Hurt.Model.TypeConverter;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentExportFormatData
    {
        public int PriceLevel { get; set; }
        public bool UseBarCodeAsCode { get; set; }
        public DocumentDto Document { get; set; }
        public WlascicielPlatformy Seller { get; set; }
        public Dictionary<int, PoziomCenowy> PriceLevelDictionary { get; set; }

        /// <summary>
        /// Groups DocumentItems by Vat and sums gross, net and VAT values per rate, returning the
        /// groups in ascending rate order. For example, items at 23, 8 and 23 give two entries, 8
        /// and then 23, with the 23 entry holding both items' sums. Document and DocumentItems must
        /// both be non-null.
        /// </summary>
        public List<DokumentyStawkiVAT> DocumentVatRates()
        {
            var baseVatRates = new List<DokumentyStawkiVAT>();

            foreach (var p in Document.DocumentItems)
            {
                // A linear search per item, so the cost grows with the number of items times the
                // number of distinct rates.
                var vat = baseVatRates.FirstOrDefault(x => x.Stawka == p.Vat);

                if (vat == null)
                {
                    // Each new group gets the document's currency name, or null when the document
                    // has no Currency.
                    vat = new DokumentyStawkiVAT(Document.Currency?.NameB2B) {Stawka = p.Vat};
                    baseVatRates.Add(vat);
                }

                vat.WartoscBrutto.Wartosc += p.GrossValue;
                vat.WartoscNetto.Wartosc += p.NetValue;
                vat.WartoscVAT.Wartosc += p.VatValue;
            }

            return baseVatRates.OrderBy(p => p.Stawka).ToList();
        }
    }
}
