/*
 * A template field for phone input. It copies the base members and adds
 * FormTemplateInputTelFieldParams parameters, which stay null until set.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.Template.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateInputPhoneFieldDto : FormTemplateFieldDto
{
    public FormTemplateInputPhoneFieldDto(FormTemplateFieldDto formTemplateField) : base(formTemplateField)
    {
    }

    public FormTemplateInputTelFieldParams InputPhoneFieldParams { get; set; }
}
