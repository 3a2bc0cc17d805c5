/*
 * A template field for choosing a product. The base members are copied, and the select-list
 * parameters start null until assigned.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.Template.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateProductSelectListFieldDto : FormTemplateFieldDto
{
    public FormTemplateProductSelectListFieldDto(FormTemplateFieldDto formTemplateField) : base(formTemplateField)
    {
    }

    public FormTemplateProductSelectListFieldParams ProductSelectListFieldParams { get; set; }
}
