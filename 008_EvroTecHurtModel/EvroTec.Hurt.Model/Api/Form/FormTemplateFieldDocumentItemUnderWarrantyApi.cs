/*
 * Carries one document item under warranty for a form field. Newtonsoft JSON maps each property to
 * a camelCase name through JsonProperty.
 */
using Newtonsoft.Json;

namespace EvroTec.Hurt.Model.Api.Form
{
    public class FormTemplateFieldDocumentItemUnderWarrantyApi
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("documentCreationDate")]
        public string DocumentCreationDate { get; set; }

        [JsonProperty("documentName")]
        public string DocumentName { get; set; }

        [JsonProperty("productName")]
        public string ProductName { get; set; }

        [JsonProperty("productCode")]
        public string ProductCode { get; set; }

        [JsonProperty("productPhoto")]
        public string ProductPhoto { get; set; }

        [JsonProperty("warrantyDuration")]
        public int? WarrantyDuration { get; set; }
    }
}
