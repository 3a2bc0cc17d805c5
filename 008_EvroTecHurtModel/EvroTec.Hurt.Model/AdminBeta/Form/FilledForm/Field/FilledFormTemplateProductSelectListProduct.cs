/*
 * Id and name pair for one entry of a product select list.
 */
namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field
{
    public class FilledFormTemplateProductSelectListProduct
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
