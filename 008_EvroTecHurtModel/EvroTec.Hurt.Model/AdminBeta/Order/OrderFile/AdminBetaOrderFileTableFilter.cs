/*
 * Holds the filter criteria for an order's attachment table: a numeric file id and a text match on
 * the basket field symbol. AdminBetaOrderFileTableModel refers to both by name.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Order.OrderFile
{
    [FriendlyName("Załączniki zamówienia")]
    public class AdminBetaOrderFileTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("Id")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? FileId { get; set; }

        /// <summary>
        /// Also carries a sortable column attribute, even though this is the filter class rather
        /// than the row model.
        /// </summary>
        [FriendlyName("Symbol pola koszyka")]
        [AdminObjectTableColumn(CanOrder = true)]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string BasketFieldSymbol { get; set; }
    }
}
