/*
 * Defines one row of the all-filled-forms admin table. Each attributed property is a column with a
 * display name and options. Most columns link to AdminBetaAllFilledFormTableFilter through
 * FilterPropertyName, so a column's shown value and its filter can differ in type. For example,
 * the row shows a template name while the filter takes template ids.
 */
using ServiceStack;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm
{
    [FriendlyName("Wszystkie wypełnione formularze")]
    public class AdminBetaAllFilledFormTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Row key, with no column attribute.
        /// </summary>
        public long Id { get; set; }

        [FriendlyName("Formularz")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaAllFilledFormTableFilter.FormTemplateIds))]
        public string FormTemplateName { get; set; }

        [FriendlyName("Tytuł")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaAllFilledFormTableFilter.Title))]
        public string Title { get; set; }

        /// <summary>
        /// Uses the Client cell editor, so the author is carried as an
        /// AdminBetaObjectTableClientDisplayCell object rather than as text.
        /// </summary>
        [FriendlyName("Autor")]
        [AdminObjectTableColumn(
            CanOrder = true,
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Client
            ,FilterPropertyName = nameof(AdminBetaAllFilledFormTableFilter.AuthorIds)
        )]
        public AdminBetaObjectTableClientDisplayCell Author { get; set; }

        [FriendlyName("Pracownik przypisany")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaAllFilledFormTableFilter.AssignedEmployeeId))]
        public string AssignedEmployeeName { get; set; }

        [FriendlyName("Archiwalny")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(AdminBetaAllFilledFormTableFilter.Archive))]
        public bool Archive { get; set; }

        /// <summary>
        /// Filterable by status ids but not marked orderable.
        /// </summary>
        [FriendlyName("Status")]
        [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaAllFilledFormTableFilter.StatusIds))]
        public string CurrentStatusName { get; set; }

        /// <summary>
        /// Orderable and shown with a days-left cell editor, but it has no linked filter input.
        /// </summary>
        [FriendlyName("Termin odpowiedzi")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.FilledFormTemplateResponseDaysLeft)]
        public AdminBetaObjectTableResponseDaysLeftDisplayCell ResponseDaysLeft { get; set; }
    }
}
