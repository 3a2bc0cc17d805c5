/*
 * Holds the filter fields for a table of document line items. Each field uses a dictionary-style
 * editor: products and units get their choices from API endpoints, and product type gets them from
 * the TypProduktu enum.
 */
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AdminBeta.Order.OrderProduct
{
    [FriendlyName("Pozycje dokumentu")]
    public class AdminBetaDocumentProductTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// The query string asks the endpoint for name, sign, EAN and photo fields.
        /// </summary>
        [FriendlyName("Nazwa produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/product/findProductSlownik?field=name,sign,ean,photo")]
        public long? ProductId { set; get; }

        [FriendlyName("Typ produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(TypProduktu))]
        public TypProduktu? ProductType { set; get; }

        /// <summary>
        /// Holds the selected unit's id.
        /// </summary>
        [FriendlyName("Jednostka")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/unit/dictionary")]
        public long? UnitId { set; get; }

    }
}
