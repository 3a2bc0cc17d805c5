/*
 * Lists where a catalog print template may be used: product list (1), cart (2) or document (3).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.CatalogPrintTemplate
{
    public enum CatalogPrintTemplatePlaceOfUsage
    {
        [FriendlyName("Lista produktów")]
        ProductList = 1,
        [FriendlyName("Koszyk")]
        Cart = 2,
        [FriendlyName("Dokument")]
        Document = 3
    }
}
