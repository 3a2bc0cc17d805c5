/*
 * Declares admin reads of order files: a filtered and ordered table of one order's attachments,
 * the order's waybill, and a check for any attachment.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Order
{
    using EvroTec.Hurt.Model.AdminBeta.Order.OrderFile;
    using EvroTec.Hurt.Model.Contracts.DTOs.File;
    using EvroTec.Hurt.Model.Interfaces;
    using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

    public interface IAdminBetaOrderFileProvider
    {
        AdminBetaObjectTable<AdminBetaOrderFileTableModel> GetFilteredAndOrderedOrderAttachmentsAdminTable(AdminBetaOrderFileTableFilter tableFilter, IKlient client, long orderId);
        FileDto GetOrderWaybill(long orderId);
        /// <summary>
        /// Returns only a bool, so a caller can test for attachments without loading any.
        /// </summary>
        bool HasAnyAttachment(long orderId);
    }
}
