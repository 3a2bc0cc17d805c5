/*
 * Holds one list of client category ids, null until assigned.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.Part
{
    public class DynamicClientFilterApi
    {
        public List<long> ClientCategoryIds { get; set; }
    }
}
