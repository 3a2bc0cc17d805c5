/*
 * Id and name pair for one entry of a document select list.
 */
namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field
{
    public class FilledFormTemplateDocumentSelectListDocument
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
