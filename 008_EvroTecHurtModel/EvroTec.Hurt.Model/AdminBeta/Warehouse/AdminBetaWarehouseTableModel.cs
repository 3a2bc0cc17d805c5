/*
 * Describes one row of the warehouses table. It derives from AdminBetaObjectTableModelWithActions
 * rather than the plain table model. Every column is sortable and linked by FilterPropertyName to
 * the property of the same name in AdminBetaWarehouseTableFilter.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Warehouse
{
    /// <summary>
    /// Id and ImportFromErp are non-nullable here, so a row defaults to 0 and false where the
    /// filter would hold null. ImportFromErp uses the Bool cell editor, and Name and Symbol also
    /// carry a text-field editor attribute.
    /// </summary>
    [FriendlyName("Magazyny")]
    public class AdminBetaWarehouseTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// ID
        /// </summary>
        [FriendlyName("ID")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public int Id { get; set; }

        /// <summary>
        /// Nazwa
        /// </summary>
        [FriendlyName("Nazwa")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Name")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Symbol
        /// </summary>
        [FriendlyName("Symbol")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Symbol")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Symbol { get; set; }

        /// <summary>
        /// Import z ERP
        /// </summary>
        [FriendlyName("Importować z ERP")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ImportFromErp", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool ImportFromErp { get; set; }
    }
}
