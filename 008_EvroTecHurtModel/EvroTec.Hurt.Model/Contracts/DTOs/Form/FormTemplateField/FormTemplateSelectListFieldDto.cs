/*
 * A template field for an option select list. It copies the base members, and its parameters stay
 * null until set.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.Template.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateSelectListFieldDto : FormTemplateFieldDto
{
    public FormTemplateSelectListFieldDto(FormTemplateFieldDto formTemplateField) : base(formTemplateField)
    {
    }

    public FormTemplateSelectListFieldParams SelectListFieldParams { get; set; }
}
