/*
 * Bundles a filled form for preview with its fields and current status. The constructor sets only
 * FilledForm; the other members stay null until assigned.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplatePreviewDto
{
    public FilledFormTemplatePreviewDto(FilledFormTemplateDto filledForm)
    {
        FilledForm = filledForm;
    }

    public FilledFormTemplateDto FilledForm { get; set; }
    public FilledFormTemplateFieldDto[] FilledFields { get; set; }
    public FormTemplateStatusDto CurrentStatus { get; set; }
}
