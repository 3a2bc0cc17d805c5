/*
 * A copy of a template field extended with ValueToDisplay, which is set separately from the copied
 * base members.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FormTemplateFieldDisplayDto : FormTemplateFieldDto
{
    public FormTemplateFieldDisplayDto(FormTemplateFieldDto formTemplateField)
        : base(formTemplateField)
    {
    }

    public string ValueToDisplay { get; set; }
}
