/*
 * Holds one select-list option, which has only a display name and no id.
 */
namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field
{
    public class FilledFormTemplateSelectListOption
    {
        public string FriendlyName { get; set; }
    }
}
