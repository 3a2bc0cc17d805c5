/*
 * A template field for picking document items from documents. The base members are copied from an
 * existing field, and the parameters object stays null until set.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.Template.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateDocumentItemsFromDocumentsFieldDto : FormTemplateFieldDto
{
    public FormTemplateDocumentItemsFromDocumentsFieldDto(FormTemplateFieldDto formTemplateField) : base(formTemplateField)
    {
    }

    public FormTemplateDocumentItemsFromDocumentsFieldParams DocumentItemsFromDocumentsFieldParams { get; set; }
}
