/*
 * Gathers criteria for filtering order documents: id lists, a completion flag, an added-at date
 * range, a starting ERP id and include options. Every member is a reference or nullable type, so
 * each is null until set.
 */
using EvroTec.Hurt.Model.Api.IncludeOption;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.Request
{
    public class FilterErpOrderDocumentApi
    {
        public List<long> B2BOrdersIds { get; set; }
        public List<long> ClientsIds { get; set; }
        public bool? Completed { get; set; }
        public List<long> ERPOrdersIds { get; set; }
        public DateTime? FromAddedAt { get; set; }
        public long? FromERPId { get; set; }
        public FilterOrderDocumentIncludeOptionApi IncludeOption { get; set; }
        public List<long> StatusesIds { get; set; }
        public DateTime? ToAddedAt { get; set; }
    }
}
