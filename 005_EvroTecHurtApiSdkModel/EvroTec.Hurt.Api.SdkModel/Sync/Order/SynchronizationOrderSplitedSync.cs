/*
 * Represents one part of an order that was divided into several. It reports SplitedOrder as true
 * and adds split details such as the reason, the part count, the part number and the original base
 * number. The copy constructor seeds a part from the source order; the split-specific properties
 * are then set separately.
 */
using EvroTec.Hurt.Api.SdkModel.Order;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Order
{
    public class SynchronizationOrderSplitedSync : SynchronizationOrderSync
    {
        /// <summary>
        /// Leaves SplitTheOrder at the base default of true and every other property at its
        /// default.
        /// </summary>
        public SynchronizationOrderSplitedSync()
        {
            
        }

        /// <summary>
        /// Copies every settable base property, including Error, SplitTheOrder, OrderIdToJoin and
        /// DocumentAndOrderConnections. SplitReason, SplitOrdersCount, SplitModulId,
        /// OriginalBaseNumber, PartNumber and MaxNumberLength keep 0 or null. A null argument
        /// throws NullReferenceException.
        /// </summary>
        public SynchronizationOrderSplitedSync(SynchronizationOrderSync synchronizationOrder)
        {
            this.Id = synchronizationOrder.Id;
            this.StatusId = synchronizationOrder.StatusId;
            this.ClientId = synchronizationOrder.ClientId;
            this.DocumentName = synchronizationOrder.DocumentName;
            this.Error = synchronizationOrder.Error;
            this.Subtitle = synchronizationOrder.Subtitle;
            this.SplitTheOrder = synchronizationOrder.SplitTheOrder;
            this.B2BNumber = synchronizationOrder.B2BNumber;
            this.FulfillmentWarehouse = synchronizationOrder.FulfillmentWarehouse;
            this.NetValue = synchronizationOrder.NetValue;
            this.GrossValue = synchronizationOrder.GrossValue;
            this.Notes = synchronizationOrder.Notes;
            this.OrderIdToJoin = synchronizationOrder.OrderIdToJoin;
            this.CreationDate = synchronizationOrder.CreationDate;
            this.DeliveryDate = synchronizationOrder.DeliveryDate;
            this.CurrencyId = synchronizationOrder.CurrencyId;
            // AdditionalFields, Address, DocumentAndOrderConnections and Items are reference
            // assignments. The part and its source therefore share the same dictionary, address
            // object and lists, so adding an item through one shows up in the other.
            this.AdditionalFields = synchronizationOrder.AdditionalFields;
            this.PriceLevel = synchronizationOrder.PriceLevel;
            this.ErpPaymentId = synchronizationOrder.ErpPaymentId;
            this.PaymentName = synchronizationOrder.PaymentName;
            this.MMWarehouse = synchronizationOrder.MMWarehouse;
            this.OrderCategory = synchronizationOrder.OrderCategory;
            this.DocumentErpDefinition = synchronizationOrder.DocumentErpDefinition;
            this.Address = synchronizationOrder.Address;
            this.DocumentAndOrderConnections = synchronizationOrder.DocumentAndOrderConnections;
            this.Items = synchronizationOrder.Items;
        }

        /// <summary>
        /// Zamowienie rozdzielone - zawsze true
        /// </summary>
        public override bool SplitedOrder => true;

        /// <summary>
        /// Powod podzialu zamowienia
        /// </summary>
        public string SplitReason { get; set; }

        /// <summary>
        /// Ile zamowien powstalo w wyniku podzialu
        /// </summary>
        public int? SplitOrdersCount { get; set; }
        
        /// <summary>
        /// Id modulu, ktory rozdzielil zamowienie
        /// </summary>        
        public long SplitModulId { get; set; }

        /// <summary>
        /// Storage for the overridden B2BNumber, separate from the base property's own storage. The
        /// copy constructor's B2BNumber assignment lands here.
        /// </summary>
        private string _b2BNumber;
        /// <summary>
        /// Numer B2B zamowienia rozdzielonego
        /// </summary>        
        public override string B2BNumber
        {
            get { return _b2BNumber; }
            set { _b2BNumber = value; }
        }

        /// <summary>
        /// Bazowy numer zamowienia z ktorego zostalo utworzone zamowienie rozdzielone
        /// </summary>
        public string OriginalBaseNumber { get; set; }

        /// <summary>
        /// Numer czesci, na ktora rozdzielono zamowienie
        /// </summary>
        public int PartNumber { get; set; }

        /// <summary>
        /// Maksymalna dlugosc numeru zamowienia podzielonego
        /// </summary>
        public int MaxNumberLength { get; set; }
    }
}
