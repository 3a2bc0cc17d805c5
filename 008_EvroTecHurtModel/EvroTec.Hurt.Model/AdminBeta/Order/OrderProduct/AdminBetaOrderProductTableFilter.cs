/*
 * Holds the filter criteria for the line items of an order: the product and unit picked from
 * API-backed dictionaries, the item type picked from an enum, and a date range kept as a string.
 * AdminBetaOrderProductTableModel links its columns to these names.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Order.OrderProduct
{
    [FriendlyName("Pozycje zamówienia")]
    public class AdminBetaOrderProductTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// The dictionary request asks for name, sign, ean and photo fields, so the picker can show
        /// more than the name, while the filter keeps only the product id.
        /// </summary>
        [FriendlyName("Nazwa produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/product/findProductSlownik?field=name,sign,ean,photo")]
        public long? ProductId { get; set; }

        [FriendlyName("Data dodania produktu")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string AddProductDate { get; set; }

        [FriendlyName("Typ pozycji")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(TypPozycjiZamowienia))]
        public TypPozycjiZamowienia? PositionType { get; set; }

        [FriendlyName("Jednostka")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/unit/dictionary")]
        public long? UnitId { get; set; }
    }
}
