/*
 * A form template paired with its fields prepared for display while it is filled in.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FormTemplateToFillDto
{
    public FormTemplateDto Form { get; set; }
    public FormTemplateFieldDisplayDto[] Fields { get; set; }
}
