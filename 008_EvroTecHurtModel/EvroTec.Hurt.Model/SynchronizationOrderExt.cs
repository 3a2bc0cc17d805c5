/*
 * Extends the synchronisation order model with a callback delegate that is excluded from JSON
 * serialisation. The copy constructor builds an extended order from a plain one, and the second
 * constructor also attaches the callback.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Api.SdkModel.Sync.Order;
using EvroTec.Hurt.Model.Interfaces.Sync;
using System;

namespace EvroTec.Hurt.Model
{
    public class SynchronizationOrderExt : SynchronizationOrderSync
    {
        /// <summary>
        /// Newtonsoft skips this field, so a serialised order never carries the callback, and a
        /// deserialised one has it null until it is assigned.
        /// </summary>
        [JsonIgnore]
        public Func<object, string, SynchronizationOrderSync, ISyncProvider, object, object> OrderProccessingEvent;

        public SynchronizationOrderExt()
        {
        }

        /// <summary>
        /// A null source leaves every property at its default instead of throwing.
        /// </summary>
        public SynchronizationOrderExt(SynchronizationOrderSync synchronizationOrder)
        {
            if (synchronizationOrder == null)
                return;

            // Each value is assigned as is, making a shallow copy: any reference-typed member is
            // shared with the source order. A property added to SynchronizationOrderSync is not
            // carried over unless it is assigned here as well.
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
        /// The copy constructor runs first and the callback is set afterwards. The callback is
        /// therefore attached even when the source order is null.
        /// </summary>
        public SynchronizationOrderExt(SynchronizationOrderSync synchronizationOrder, Func<object, string, SynchronizationOrderSync, ISyncProvider, object, object> orderProccessingEvent) : this(synchronizationOrder)
        {
            OrderProccessingEvent = orderProccessingEvent;
        }
    }
}
