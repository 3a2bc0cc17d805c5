/*
 * Defines one row of the reports admin table: three orderable columns for id, name and the Active
 * flag, each tied by FilterPropertyName to a filter field of the same name, plus a region of
 * properties with no column attribute.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Report
{
    [FriendlyName("Raporty")]
    public class AdminBetaReportTableModel : AdminBetaObjectTableModelWithActions
    {

        #region Kolumny listy obiektów

        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public long Id { get; set; }

        [FriendlyName("Nazwa raportu")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Name")]
        public string Name { get; set; }

        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Active", CellDisplayEditorType = Enums.AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Active { get; set; }
        #endregion

        #region Obiekty ukryte
        /// <summary>
        /// These four properties are not tagged as columns; they hold per-row data on whether the
        /// current user may modify the report, a system flag, and the Widocznosc DTO together with
        /// its id.
        /// </summary>
        public bool CanBeModifiedByCurrentUser { get; set; }
        public bool IsSystem { get; set; }
        public VisibilityDto Widocznosc { get; set; }
        public long? WidocznoscId { get; set; }

        #endregion
    }
}
