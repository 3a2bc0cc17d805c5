/*
 * Wraps a single list of long B2B ids, null until assigned.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.Request
{
    public class GetFilteredDocumentsApi
    {
        public List<long> B2BIds { get; set; }
    }
}
