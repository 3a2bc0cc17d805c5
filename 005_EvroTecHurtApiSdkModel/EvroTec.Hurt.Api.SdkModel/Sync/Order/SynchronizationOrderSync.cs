using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.Order;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Order
{
    /// <summary>
    /// Order passed to the system that imports it into the ERP. It is built from
    /// SynchronizationOrderApi or filled directly.
    /// </summary>
    public class SynchronizationOrderSync
    {
        public SynchronizationOrderSync()
        {
            
        }
        /// <summary>
        /// Error, OrderIdToJoin and DocumentAndOrderConnections are not taken from the API object.
        /// SplitTheOrder keeps its initial value true.
        /// </summary>
        public SynchronizationOrderSync(SynchronizationOrderApi synchronizationOrderApi)
        {
            if (synchronizationOrderApi == null)
            {
                // Property initializers have already run, so a null argument gives an object with
                // SplitTheOrder true and every other member at its default.
                return;
            }

            this.Id = synchronizationOrderApi.Id;
            this.StatusId = synchronizationOrderApi.StatusId;
            this.ClientId = synchronizationOrderApi.ClientId;
            this.DocumentName = synchronizationOrderApi.DocumentName;
            this.Subtitle = synchronizationOrderApi.Subtitle;
            this.B2BNumber = synchronizationOrderApi.B2BNumber;
            this.FulfillmentWarehouse = synchronizationOrderApi.FulfillmentWarehouse;
            this.NetValue = synchronizationOrderApi.NetValue;
            this.GrossValue = synchronizationOrderApi.GrossValue;
            this.Notes = synchronizationOrderApi.Notes;
            this.CreationDate = synchronizationOrderApi.CreationDate;
            this.DeliveryDate = synchronizationOrderApi.DeliveryDate;
            this.CurrencyId = synchronizationOrderApi.CurrencyId;
            // Same dictionary instance as in the API object, not a copy.
            this.AdditionalFields = synchronizationOrderApi.AdditionalFields;
            this.PriceLevel = synchronizationOrderApi.PriceLevel;
            this.ErpPaymentId = synchronizationOrderApi.ErpPaymentId;
            this.PaymentName = synchronizationOrderApi.PaymentName;
            this.MMWarehouse = synchronizationOrderApi.MMWarehouse;
            this.OrderCategory = synchronizationOrderApi.OrderCategory;
            this.DocumentErpDefinition = synchronizationOrderApi.DocumentErpDefinition;
            this.Address = synchronizationOrderApi.Address;
            // Same list instance as in the API object, so adding or removing items affects both.
            this.Items = synchronizationOrderApi.Items;
        }

        /// <summary>
        /// Identyfikator ID zamowienia.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Id statusu do którego należy zamówienie. Status o takim Id musi istnieć w platformie.<br />
        /// Identyfikator dostępny w endpoincie api/status z poziomu konta administracyjnego.
        /// </summary>
        public long? StatusId { get; set; }

        /// <summary>
        /// Id klienta składającego zamówienie.
        /// </summary>
        public long ClientId { get; set; }

        /// <summary>
        /// Nazwa (numer) zamówienia.
        /// </summary>
        public string DocumentName { get; set; }

        /// <summary>
        /// Informacje o tym, co niepoprawnie przetworzyło się w systemie importującym zamówienie.
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Tytuł zamówienia.
        /// </summary>
        public string Subtitle { get; set; }

        /// <summary>
        /// Flaga mowiaca czy zamowienie moze byc podzielone
        /// </summary>
        public bool SplitTheOrder { get; set; } = true;

        /// <summary>
        /// Czy zamowienie jest rozdzielone
        /// </summary>
        public virtual bool SplitedOrder => false;
        
        /// <summary>
        /// Numer B2B zamówienia.
        /// </summary>
        public virtual string B2BNumber { get; set; }

        /// <summary>
        /// Magazyn realizujący
        /// </summary>
        public string FulfillmentWarehouse { get; set; }
        
        /// <summary>
        /// Wartość zamówienia netto.
        /// </summary>
        public decimal NetValue { get; set; }

        /// <summary>
        /// Wartość zamówienia brutto.
        /// </summary>
        public decimal GrossValue { get; set; }

        /// <summary>
        /// Uwagi do zamówienia.
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Id dokumentu, do którego należy połączyć zamówienie.
        /// </summary>
        public long? OrderIdToJoin { get; set; }

        /// <summary>
        /// Data złożenia zamówienia.
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Data realizacji zamówienia.
        /// </summary>
        public DateTime? DeliveryDate { get; set; }

        /// <summary>
        /// Id waluty złożenia zamówienia. Waluta o takim Id musi istnieć w platformie.<br/>
        /// Identyfikator dostępny w endpoincie api/currency z poziomu konta administracyjnego.
        /// </summary>
        public long CurrencyId { get; set; }

        /// <summary>
        /// Lista dodatkowych pól z informacjami.
        /// </summary>
        public Dictionary<string, string> AdditionalFields { get; set; }

        /// <summary>
        /// Informacja o poziomie cenowym.
        /// </summary>
        public int? PriceLevel { get; set; }

        /// <summary>
        /// Id płatności z systemu ERP.
        /// </summary>
        public long? ErpPaymentId { get; set; }

        /// <summary>
        /// Nazwa płatności.
        /// </summary>
        public string PaymentName { get; set; }

        /// <summary>
        /// Magazyn wystawiający
        /// </summary>
        public string MMWarehouse { get; set; }

        /// <summary>
        /// Kategoria zamówienia.
        /// </summary>
        public string OrderCategory { get; set; }
        
        /// <summary>
        /// Definicja dokumentu w ERP.
        /// </summary>
        public string DocumentErpDefinition { get; set; }

        /// <summary>
        /// Adres dostawy.
        /// </summary>
        public AddressInOrder Address { get; set; }

        /// <summary>
        /// Powiązania zamówienia z dokumentami (może być null).
        /// </summary>
        public List<OrderDocumentApi> DocumentAndOrderConnections { get; set; }

        /// <summary>
        /// Pozycje zamówienia.
        /// </summary>
        public List<PositionOfSynchronizationOrderApi> Items { get; set; }
    }
}
