/*
 * A template field of the address select-list kind. It adds no members and only copies every base
 * member through the base constructor.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.File;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateAddressSelectListFieldDto : FormTemplateFieldDto
{
    public FormTemplateAddressSelectListFieldDto(FormTemplateFieldDto formTemplateField) : base(formTemplateField)
    {
    }
}
