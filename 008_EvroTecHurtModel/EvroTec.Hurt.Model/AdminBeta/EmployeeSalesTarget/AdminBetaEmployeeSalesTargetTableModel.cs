/*
 * Describes one row of the employee sales-target admin table. Each attributed property is a column
 * with a display name, an optional cell editor, a CanOrder flag and a FilterPropertyName that ties
 * it to a property of AdminBetaEmployeeSalesTargetTableFilter. Because that name is built with
 * nameof, renaming a filter property stops this file from compiling until it is updated here too.
 */
using ServiceStack;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Web.AdminBeta.RangeModel;

namespace EvroTec.Hurt.Model.AdminBeta.EmployeeSalesTarget
{
    [FriendlyName("Targety sprzedażowe dla pracowników")]
    public class AdminBetaEmployeeSalesTargetTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Carries no column attribute, unlike the other properties.
        /// </summary>
        public int Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmployeeSalesTargetTableFilter.Name))]
        public string Name { get; set; }

        /// <summary>
        /// Shown with the ArraySubtable editor as one string per entry, yet linked to the numeric
        /// EmployeeIds input of the filter.
        /// </summary>
        [FriendlyName("Pracownicy")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.ArraySubtable, FilterPropertyName = nameof(AdminBetaEmployeeSalesTargetTableFilter.EmployeeIds))]
        public string[] Employees { get; set; }

        [FriendlyName("Data od")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmployeeSalesTargetTableFilter.DateFrom))]
        public string DateFrom { get; set; }
        
        [FriendlyName("Data do")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmployeeSalesTargetTableFilter.DateTo))]
        public string DateTo { get; set; }

        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, CanOrder = true, FilterPropertyName = nameof(AdminBetaEmployeeSalesTargetTableFilter.Active))]
        public bool Active { get; set; }

        /// <summary>
        /// Text here, while the filter input for this column takes an AdminBetaDecimalRangeModel,
        /// so the row and the filter hold the same quantity in different types.
        /// </summary>
        [FriendlyName("Oczekiwana ilość w jednostce podstawowej")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmployeeSalesTargetTableFilter.ExpectedQuantity))]
        public string ExpectedQuantity { get; set; }

        [FriendlyName("Oczekiwana wartość netto po rabacie")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmployeeSalesTargetTableFilter.ExpectedNetValueAfterDiscount))]
        public string ExpectedNetValueAfterDiscount { get; set; }
    }
}
