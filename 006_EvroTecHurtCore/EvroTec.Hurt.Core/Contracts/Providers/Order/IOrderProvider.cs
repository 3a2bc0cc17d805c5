/*
 * Declares the main order contract for a requesting client. It covers creating, reading, updating
 * and removing orders, syncing orders after an import, linking orders to documents, generating
 * order numbers and updating orders after online payments. Several reads take an
 * OrderIncludeOption, and some of them default it to null.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Order
{
    using System.Collections.Generic;
    using Model.Contracts.DTOs.Document;
    using Model.Contracts.DTOs.Order;
    using Model.Contracts.DTOs.OnlinePayments;
    using Model.Interfaces;
    using EvroTec.Hurt.Api.SdkModel.Order;
    using EvroTec.Hurt.Core.Contracts.IncludeOptions.Order;
    using OrderIncludeOption = Contracts.IncludeOptions.Order.OrderIncludeOption;

    public interface IOrderProvider
    {
        void CreateOrder(OrderDto orderDto);
        OrderDto GetSingleOrder(IKlient client, long orderId, OrderIncludeOption orderIncludeOption);
        bool CheckOrderExists(IKlient client, string customerOrderNumber);
        List<OrderDto> GetOrders(IKlient client, List<long> orderIds, OrderIncludeOption orderIncludeOption = null);
        List<OrderDto> GetAllOrders(IKlient client, OrderIncludeOption orderIncludeOption);
        void RemoveOrder(IKlient client, long orderId);
        void UpdateOrders(IKlient client, OrderDto[] orders);
        /// <summary>
        /// Works on the Model.Zamowienie entity plus a ZamowieniaProduktyBLL array, not on
        /// OrderDto.
        /// </summary>
        void UpdateOrder(Model.Zamowienie update, ZamowieniaProduktyBLL[] pozycje);
        /// <summary>
        /// Unlike CreateOrder, this returns a long.
        /// </summary>
        long AddOrder(Model.Zamowienie update, ZamowieniaProduktyBLL[] pozycje);
        OrderDto[] GetOrdersByStatusIds(IKlient client, params long[] statusIds);
        List<SynchronizationOrder> GetOrdersToSync(IKlient client);
        /// <summary>
        /// Takes the import results, the client and an IP address string.
        /// </summary>
        void UpdateSynchronizationOrders(List<OrderDataAfterImport> orders, IKlient client, string ipAddress);
        void DeleteDocumentOrderConnectorForDeletedOrder(IList<Model.Zamowienie> obj, IKlient klientZadajacy);
        void DeleteOrderDocumentForDeletedDocument(IEnumerable<long> idsToDelete);
        Dictionary<long, string> GetDocumentNamesByOrderIds(IEnumerable<long> selectMany);
        Dictionary<long, OrderDto> GetOrdersByDocuments(IKlient client, params DocumentDto[] documents);
        /// <summary>
        /// Takes the client and an int rok, and returns the number as a string.
        /// </summary>
        string GenerateOrderNumber(IKlient klient, int rok);
        /// <summary>
        /// Returns orders keyed by long order id. The orderIncludeOption parameter defaults to
        /// null.
        /// </summary>
        Dictionary<long, OrderDto> GetOrderIdsVsOrders(IKlient client, long[] orderIds, OrderIncludeOption orderIncludeOption = null);
        OrderDto[] GetOrdersForSpecifiedClient(IKlient clientRetrievingData, long specifiedClientId);
        void UpdateOrdersAfterOnlinePayment(DocumentOnlinePaymentDto[] orderPayments);
        /// <summary>
        /// The input and the result are both keyed by long, with inner string-to-string
        /// dictionaries. Payments arrive as one list per key.
        /// </summary>
        Dictionary<long, Dictionary<string, string>> AddPaymentInformationToAdditionalFields(Dictionary<long, Dictionary<string, string>> ordersInformation, Dictionary<long, List<DocumentOnlinePaymentDto>> paymentsForB2BOrders);
        Dictionary<string, string> GetOrderPositionSyncfieldsPropertiesDictionary(List<string> keyFilter, string valueFilter);
    }
}
