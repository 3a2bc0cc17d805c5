/*
 * Carries one document item listed under warranty in a filled form, with its own id, its
 * document's id and name, and its product's name and code.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field
{
    public class FilledFormTemplateDocumentItemUnderWarrantyDocumentItem
    {
        public long Id { get; set; }
        public long DocumentId { get; set; }
        public string DocumentName { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
    }
}
