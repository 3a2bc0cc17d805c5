/*
 * Order data sent for ERP synchronization: status, B2B and temporary numbers, split details and a
 * position list.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.SdkModel.Order
{
    /// <summary>
    /// Zamówienie przekazywane do synchronizacji z ERP, także jego części po rozbiciu.
    /// </summary>
    public class SynchronizationOrder
    {
        public long? StatusId { get; set; }

        public string B2BNumber { get; set; }

        public string TemporaryOrderNumber { get; set; }

        public string SplitOrderNumber { get; set; }

        public string SplitReason { get; set; }

        public int? CountOfSplitOrders { get; set; }

        public bool SplitedOrder { get; set; }

        /// <summary>
        /// Starts as an empty list, so code reading a freshly created order need not check for
        /// null.
        /// </summary>
        public List<PositionOfSynchronizationOrderApi> PositionsOfOrder { get; set; } = new List<PositionOfSynchronizationOrderApi>();
    }
}
