/*
 * Declares the link between orders and OrderDocumentApi records: reading one record by order id,
 * adding one, and looking records up in bulk.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Order
{
    using System.Collections.Generic;
    using EvroTec.Hurt.Api.SdkModel.Order;

    public interface IOrderDocumentErpProvider
    {
        OrderDocumentApi GetOrderDocumentByOrderId(long orderId);
        void AddOrderDocument(OrderDocumentApi orderDocument);
        /// <summary>
        /// Keys are order ids, and each value is an array, so one order can map to several records.
        /// </summary>
        Dictionary<long, OrderDocumentApi[]> GetOrderIdsVsDocumentsOrdersByOrderIds(long[] orderIds);
        /// <summary>
        /// Same shape as the previous method, but keyed by document ids instead of order ids.
        /// </summary>
        Dictionary<long, OrderDocumentApi[]> GetDocumentIdsVsDocumentsOrdersByDocumentIds(long[] documentIds);
    }
}
