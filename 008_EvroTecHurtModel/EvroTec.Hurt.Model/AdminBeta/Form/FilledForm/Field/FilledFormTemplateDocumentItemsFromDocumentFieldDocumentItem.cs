/*
 * Describes one item taken from a document in a filled form, with its product data, the client's
 * and employee's complaint values and comments, and a status.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.AtrybutyKlas;

using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field
{
    public class FilledFormTemplateDocumentItemsFromDocumentFieldDocumentItem
    {
        public long Id { get; set; }
        public long DocumentId { get; set; }

        public string ProductCode { get; set; }

        public string ProductName { get; set; }

        /// <summary>
        /// Quantity and NetPriceWithDiscount, which follow, are strings, and this rounding count is
        /// carried beside them.
        /// </summary>
        public int RoundPlaces { get; set; }

        public string Quantity { get; set; }

        public string ProductUnitName { get; set; }

        public string NetPriceWithDiscount { get; set; }

        /// <summary>
        /// JsonIgnore on this property, FilledFormTemplateFieldId and DocumentItemFormStatus keeps
        /// them out of Newtonsoft.Json output and input, so they must be set in code after
        /// deserializing.
        /// </summary>
        [JsonIgnore]
        public long FilledFormTemplateId { get; set; }

        [JsonIgnore]
        public long FilledFormTemplateFieldId { get; set; }

        public string ClientComplaintValue { get; set; }

        public string ClientComplaintComment { get; set; }

        public string EmployeeComplaintComment { get; set; }

        public long DocumentItemStatusId { get; set; }
        [JsonIgnore]
        public FormTemplateStatusDto DocumentItemFormStatus { get; set; }
        public decimal? InitialValue { get; set; }
    }
}
