/*
 * Invoice list filter that adds an optional display mode, bound under the JSON name modeType.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class InvoiceListFilterModel : DocumentListBaseFilterModel
    {
        [JsonProperty("modeType")]
        public TrybyPokazywaniaDokumentow? ModeType { get; set; }
    }
}
