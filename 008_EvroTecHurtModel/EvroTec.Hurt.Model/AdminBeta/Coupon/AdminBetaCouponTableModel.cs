/*
 * Defines one row of the coupon table. Every column can be ordered, and each FilterPropertyName
 * names the AdminBetaCouponTableFilter property of the same name.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Coupon
{
    [FriendlyName("Kupony")]
    public class AdminBetaCouponTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public long Id { get; set; }

        /// <summary>
        /// The filter's property of this name holds the CouponType enum, while this column holds
        /// text.
        /// </summary>
        [FriendlyName("Typ kuponu")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(CouponType))]
        public string? CouponType { get; set; }

        /// <summary>
        /// Description and Active can also be edited in the row, because InlineEditPropertyName
        /// points to the matching properties of AdminBetaCouponObjectTableInlineEditModel.
        /// </summary>
        [FriendlyName("Opis")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = nameof(Description), FilterPropertyName = nameof(Description))]
        public string? Description { get; set; }

        [FriendlyName("Data rozpoczęcia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(StartDate))]
        public string? StartDate { get; set; }

        [FriendlyName("Data zakończenia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(EndDate))]
        public string? EndDate { get; set; }

        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = nameof(Active), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(Active))]
        public bool Active { get; set; }

        /// <summary>
        /// UpdatedOn can be filtered but starts hidden, so it only shows after the column is turned
        /// on.
        /// </summary>
        [FriendlyName("Data aktualizacji")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(UpdatedOn))]
        public string? UpdatedOn { get; set; }


    }
}
