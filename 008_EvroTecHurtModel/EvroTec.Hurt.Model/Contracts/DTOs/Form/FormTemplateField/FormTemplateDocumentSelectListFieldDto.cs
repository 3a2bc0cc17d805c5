/*
 * A template field for choosing a document. The base members are copied, and the select-list
 * parameters start null until set.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.Template.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateDocumentSelectListFieldDto : FormTemplateFieldDto
{
    public FormTemplateDocumentSelectListFieldDto(FormTemplateFieldDto formTemplateField) : base(formTemplateField)
    {
    }

    public FormTemplateDocumentSelectListFieldParams DocumentSelectListFieldParams { get; set; }
}
