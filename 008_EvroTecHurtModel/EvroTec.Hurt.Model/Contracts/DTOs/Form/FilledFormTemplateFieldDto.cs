/*
 * The base for filled form field values. It holds the stored Value and FallbackValue, the owning
 * form id and the template field it answers. Derived field types call the protected copy
 * constructor to carry these members over.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateFieldDto
{
    public FilledFormTemplateFieldDto()
    {
    }

    /// <summary>
    /// A shallow copy: FormTemplateField is shared by reference, not cloned, and a null argument
    /// throws.
    /// </summary>
    protected FilledFormTemplateFieldDto(FilledFormTemplateFieldDto filledFormTemplateFieldDto)
    {
        Id = filledFormTemplateFieldDto.Id;
        Value = filledFormTemplateFieldDto.Value;
        FallbackValue = filledFormTemplateFieldDto.FallbackValue;
        FilledFormId = filledFormTemplateFieldDto.FilledFormId;
        FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId;
        FormTemplateField = filledFormTemplateFieldDto.FormTemplateField;
    }

    public long Id { get; set; }
    public string Value { get; set; }
    public string FallbackValue { get; set; }
    public long FilledFormId { get; set; }
    public long FormTemplateFieldId { get; set; }

    public FormTemplateFieldDto FormTemplateField { get; set; }
}
