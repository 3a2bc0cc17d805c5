/*
 * Filter state for document lists, serialized with Newtonsoft.Json under camelCase names such as
 * "dateFrom" and "page". DocumentStatusIds is marked JsonIgnore, so it is neither written to nor
 * read from JSON and must be set in code.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class DocumentListBaseFilterModel
    {
        [JsonProperty("dateFrom")]
        public DateTime? DateFrom { get; set; }
        [JsonProperty("dateTo")]
        public DateTime? DateTo { get; set; }
        [JsonProperty("searchedPhrase")]
        public string SearchedPhrase { get; set; }
        [JsonProperty("orderColumn")]
        public string OrderColumn { get; set; }
        [JsonProperty("isDescendingOrder")]
        public bool? IsDescendingOrder { get; set; }
        [JsonProperty("page")]
        public int Page { get; set; }
        [JsonProperty("onlyUncompleted")]
        public bool? OnlyUncompleted { get; set; }
        [JsonProperty("modeType")]
        public TrybyPokazywaniaDokumentow? ModeType { get; set; }
        [JsonIgnore]
        public long[] DocumentStatusIds { get; set; }
    }
}
