/*
 * Defines one row of the country table. Each property is a column whose AdminObjectTableColumn
 * settings allow ordering and name the filter property it is searched by.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Country
{
    [FriendlyName("Kraje")]
    public class AdminBetaCountryTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Name))]
        public string? Name { get; set; }

        [FriendlyName("Symbol")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Symbol))]
        public string? Symbol { get; set; }

        /// <summary>
        /// Visible and Synchronized start hidden (IsVisibleByDefault = false) and use the Bool cell
        /// editor. Here they are plain bool, while the filter's copies are bool? and so can also
        /// hold no value.
        /// </summary>
        [FriendlyName("Widoczny")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(Visible))]
        public bool Visible { get; set; }
        
        [FriendlyName("Synchronizowany z ERP")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(Synchronized))]
        public bool Synchronized { get; set; }


    }
}
