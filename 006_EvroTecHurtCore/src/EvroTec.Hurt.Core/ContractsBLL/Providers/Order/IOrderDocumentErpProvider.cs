namespace EvroTec.Hurt.Core.Contracts.Providers.Order
{
    using System.Collections.Generic;
    using EvroTec.Hurt.Api.SdkModel.Order;

    public interface IOrderDocumentErpProvider
    {
        ZamowienieDokumentyERP GetOrderDocumentByOrderId(long orderId);
        void AddOrderDocument(ZamowienieDokumentyERP orderDocument);
        Dictionary<long, ZamowienieDokumentyERP[]> GetOrderIdsVsDocumentsOrdersByOrderIds(long[] orderIds);
        Dictionary<long, ZamowienieDokumentyERP[]> GetDocumentIdsVsDocumentsOrdersByDocumentIds(long[] documentIds);
    }
}
