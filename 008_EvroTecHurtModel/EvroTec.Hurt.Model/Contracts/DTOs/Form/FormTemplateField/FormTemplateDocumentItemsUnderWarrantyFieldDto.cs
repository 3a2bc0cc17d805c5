/*
 * A template field for document items under warranty. It copies the base members from an existing
 * field, and its parameters object stays null until assigned.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.Template.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateDocumentItemsUnderWarrantyFieldDto : FormTemplateFieldDto
{
    public FormTemplateDocumentItemsUnderWarrantyFieldDto(FormTemplateFieldDto formTemplateField) : base(formTemplateField)
    {
    }

    public FormTemplateDocumentItemsUnderWarrantyFieldParams DocumentItemsUnderWarrantyParams { get; set; }
}
