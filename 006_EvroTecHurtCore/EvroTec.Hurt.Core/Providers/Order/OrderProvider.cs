/*
 * Answers whether a client already has an order with a given customer order number, by counting
 * matching rows in Zamowienie through the injected IDaneDostep. The count comes from a scalar
 * query run by PobierzWgSqlSkalar, and the method turns it into a boolean. Order numbers are
 * matched per client, so the same number under another KlientId does not count.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Order;
using EvroTec.Hurt.Core.Contracts.Providers.Order;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.OnlinePayments;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Interfaces;
using OrderIncludeOption = EvroTec.Hurt.Core.Contracts.IncludeOptions.Order.OrderIncludeOption;

namespace EvroTec.Hurt.Core.Providers.Order
{
    /// <summary>
    /// Zamówienia klientów (tabela Zamowienie).
    /// </summary>
    public class OrderProvider : IOrderProvider
    {
        /// <summary>
        /// Data access object used for the scalar query; it is set once in the constructor.
        /// </summary>
        private readonly IDaneDostep daneDostep;

        public OrderProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Czy klient ma już zamówienie z podanym własnym numerem zamówienia (NumerWlasnyZamowieniaKlienta). </summary>
        public bool CheckOrderExists(IKlient client, string customerOrderNumber)
        {
            // The anonymous object's property is named Id because it comes from client.Id, which
            // is why the SQL uses @Id for the client. A null client throws NullReferenceException
            // before any query runs. The number is compared with =, so the match follows the
            // database's text comparison rules. Any count above zero gives true, for example 2
            // when the number was used twice.
            return daneDostep.PobierzWgSqlSkalar<long>("SELECT COUNT(*) FROM Zamowienie WHERE KlientId = @Id AND NumerWlasnyZamowieniaKlienta = @customerOrderNumber",
                new { client.Id, customerOrderNumber }) > 0;
        }

        #region Niewołane przez zadania tego wydania

        void IOrderProvider.CreateOrder(OrderDto orderDto) => throw new NotSupportedException();
        OrderDto IOrderProvider.GetSingleOrder(IKlient client, long orderId, OrderIncludeOption orderIncludeOption) => throw new NotSupportedException();
        List<OrderDto> IOrderProvider.GetOrders(IKlient client, List<long> orderIds, OrderIncludeOption orderIncludeOption) => throw new NotSupportedException();
        List<OrderDto> IOrderProvider.GetAllOrders(IKlient client, OrderIncludeOption orderIncludeOption) => throw new NotSupportedException();
        void IOrderProvider.RemoveOrder(IKlient client, long orderId) => throw new NotSupportedException();
        void IOrderProvider.UpdateOrders(IKlient client, OrderDto[] orders) => throw new NotSupportedException();
        void IOrderProvider.UpdateOrder(EvroTec.Hurt.Model.Zamowienie update, ZamowieniaProduktyBLL[] pozycje) => throw new NotSupportedException();
        long IOrderProvider.AddOrder(EvroTec.Hurt.Model.Zamowienie update, ZamowieniaProduktyBLL[] pozycje) => throw new NotSupportedException();
        OrderDto[] IOrderProvider.GetOrdersByStatusIds(IKlient client, params long[] statusIds) => throw new NotSupportedException();
        List<SynchronizationOrder> IOrderProvider.GetOrdersToSync(IKlient client) => throw new NotSupportedException();
        void IOrderProvider.UpdateSynchronizationOrders(List<OrderDataAfterImport> orders, IKlient client, string ipAddress) => throw new NotSupportedException();
        void IOrderProvider.DeleteDocumentOrderConnectorForDeletedOrder(IList<EvroTec.Hurt.Model.Zamowienie> obj, IKlient klientZadajacy) => throw new NotSupportedException();
        void IOrderProvider.DeleteOrderDocumentForDeletedDocument(IEnumerable<long> idsToDelete) => throw new NotSupportedException();
        Dictionary<long, string> IOrderProvider.GetDocumentNamesByOrderIds(IEnumerable<long> selectMany) => throw new NotSupportedException();
        Dictionary<long, OrderDto> IOrderProvider.GetOrdersByDocuments(IKlient client, params DocumentDto[] documents) => throw new NotSupportedException();
        string IOrderProvider.GenerateOrderNumber(IKlient klient, int rok) => throw new NotSupportedException();
        Dictionary<long, OrderDto> IOrderProvider.GetOrderIdsVsOrders(IKlient client, long[] orderIds, OrderIncludeOption orderIncludeOption) => throw new NotSupportedException();
        OrderDto[] IOrderProvider.GetOrdersForSpecifiedClient(IKlient clientRetrievingData, long specifiedClientId) => throw new NotSupportedException();
        void IOrderProvider.UpdateOrdersAfterOnlinePayment(DocumentOnlinePaymentDto[] orderPayments) => throw new NotSupportedException();
        Dictionary<long, Dictionary<string, string>> IOrderProvider.AddPaymentInformationToAdditionalFields(Dictionary<long, Dictionary<string, string>> ordersInformation, Dictionary<long, List<DocumentOnlinePaymentDto>> paymentsForB2BOrders) => throw new NotSupportedException();
        Dictionary<string, string> IOrderProvider.GetOrderPositionSyncfieldsPropertiesDictionary(List<string> keyFilter, string valueFilter) => throw new NotSupportedException();

        #endregion
    }
}
