/*
 * Returns a client's long Id, its Iln string and a list of category ids.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.Response
{
    public class PostDynamicClientResponseApi
    {
        public long Id { get; set; }
        public string Iln { get; set; }
        public List<long> CategoryIds { get; set; }
    }
}
