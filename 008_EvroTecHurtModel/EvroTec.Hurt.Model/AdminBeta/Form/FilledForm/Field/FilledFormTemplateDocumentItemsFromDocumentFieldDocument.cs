/*
 * Describes a document picked in a filled-form field, with its currency name, its value and the
 * items selected from it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field
{
    public class FilledFormTemplateDocumentItemsFromDocumentFieldDocument
    {
        public long Id { get; set; }
        public string Name { get; set; }

        public string CurrencyName { get; set; }
        public decimal DocumentValue { get; set; }

        public List<FilledFormTemplateDocumentItemsFromDocumentFieldDocumentItem> SelectedDocumentItems { get; set; }
        /// <summary>
        /// Marked JsonIgnore, so Newtonsoft.Json leaves it out of serialized output and never fills
        /// it when reading.
        /// </summary>
        [JsonIgnore]
        public List<string> RelatedDocumentNames { get; set; }
    }
}
