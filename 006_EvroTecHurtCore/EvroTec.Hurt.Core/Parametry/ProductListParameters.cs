/*
 * Product list query inputs: ID sets keyed by integer, optional category and offer IDs, and two
 * search strings.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Parametry
{
    public class ProductListParameters
    {
        public Dictionary<int, HashSet<long>> Filters { get; set; }
        public long? ProductCategoryId { get; set; }
        public string Search { get; set; }
        public string InternalSearch { get; set; }
        public long? OfferId { get; set; }
    }
}
