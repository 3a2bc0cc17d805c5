/*
 * Defines one row of the region admin table, with four orderable columns. None of them sets
 * FilterPropertyName, unlike the other tables in this folder.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Region
{
    [FriendlyName("Regiony")]
    public class AdminBetaRegionTableModel : AdminBetaObjectTableModelWithActions
    {

        #region Kolumny listy obiektów


        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true)]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Name { get; set; }

        /// <summary>
        /// Visible and Synchronized use the Bool cell editor; Synchronized is also hidden by
        /// default.
        /// </summary>
        [FriendlyName("Widoczny")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Visible { get; set; }

        [FriendlyName("Synchronizowany z ERP")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Synchronized { get; set; }
        #endregion
    }
}
