/*
 * Pairs a set of field names with a client filter; the HashSet keeps each name once.
 */
using EvroTec.Hurt.Model.Api.Part;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.Request
{
    public class PostDynamicClientRequestApi
    {
        public HashSet<string> Fields { get; set; }
        public DynamicClientFilterApi Filter { get; set; }
    }
}
