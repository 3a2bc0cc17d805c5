/*
 * Extends the customer order service with the synchronization calls on api3/syncOrder, made
 * through the inherited EvrotecExecutor property. Synchronization orders are read as a list, and a
 * POST with no body triggers the CreateCyclicOrder route. Three more POSTs write back statuses,
 * error texts and OrderDocumentApi links, each with batch limit 100.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Order;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;


namespace EvroTec.Hurt.Api.Admin.Services
{
    public class OrderApiAdmin : OrderApiCustomer, IOrderApiAdmin
    {
        public OrderApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public List<SynchronizationOrderApi> PobierzZamowieniaDoImportu()
        {
            return EvrotecExecutor.Get<SynchronizationOrderApi>($"api3/syncOrder").Items;
        }

        public void StworzZamowieniaCykliczne()
        {
            EvrotecExecutor.Post($"api3/syncOrder/CreateCyclicOrder");
        }
        
        /// <summary>
        /// The dictionary becomes a list of KeyValuePair items, one per key, so each id appears at
        /// most once in the request.
        /// </summary>
        public void UstawStatusZamowienia(Dictionary<long, long> idZamowieniaVsIdStatusu)
        {

            EvrotecExecutor.Post("api3/syncOrder/status",
                content: idZamowieniaVsIdStatusu.ToList(),
                maxBatchSize: 100
            );
        }

        public void UstawBladZamowienia(Dictionary<long, string> idZamowieniaVsBlad)
        {

            EvrotecExecutor.Post("api3/syncOrder/error",
                content: idZamowieniaVsBlad.ToList(),
                maxBatchSize: 100
            );
        }
        
        /// <summary>
        /// ToList sends a copy of the caller's list.
        /// </summary>
        public void UstawPowiazaniaZamowieniaZDokumentamiErp(List<OrderDocumentApi> zamowienieDokumentPowiazania)
        {
            EvrotecExecutor.Post("api3/syncOrder/document",
                content: zamowienieDokumentPowiazania.ToList(),
                maxBatchSize: 100
            );
        }


    }
}
