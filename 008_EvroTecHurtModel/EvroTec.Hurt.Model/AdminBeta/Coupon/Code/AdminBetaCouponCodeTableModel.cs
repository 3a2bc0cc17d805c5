/*
 * Defines one row of the coupon code table. The client and category columns show names, while
 * their FilterPropertyName values point at the id filters of AdminBetaCouponCodeTableFilter.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Coupon.Code
{
    [FriendlyName("Kody kuponów")]
    public class AdminBetaCouponCodeTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("Kod")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Code))]
        public string? Code { get; set; }

        [FriendlyName("Klient")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(ClientId))]
        public string? ClientName { get; set; }

        [FriendlyName("Kategoria klienta")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaCouponCodeTableFilter.ClientCategoryId))]
        public string? ClientCategoryName { get; set; }

        [FriendlyName("Data rozpoczęcia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(StartDate))]
        public string? StartDate { get; set; }

        [FriendlyName("Data zakończenia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(EndDate))]
        public string? EndDate { get; set; }

        [FriendlyName("Jednorazowy")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(OneTimeUse))]
        public bool OneTimeUse { get; set; }

        [FriendlyName("Użyty")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(IsUsed))]
        public bool IsUsed { get; set; }

        /// <summary>
        /// ClientId has no column attribute, unlike the properties above.
        /// </summary>
        public long? ClientId { get; set; }
    }
}
