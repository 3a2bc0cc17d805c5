using EvroTec.Hurt.Model.Api.Part;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.Response
{
    /// <summary>
    /// StocksInfo starts empty rather than null, and LastChangeId defaults to 0 when no value is
    /// set.
    /// </summary>
    public class GetStocksInfoAfterChangeApi
    {
        /// <summary>
        /// Id of last change that returns the method
        /// </summary>
        public long LastChangeId { get; set; }

        /// <summary>
        /// List of changes
        /// </summary>
        public List<StockInfoApi> StocksInfo { get; set; } = new List<StockInfoApi>();
    }
}
