/*
 * Wraps a form template for administration together with its default status and its applicable,
 * closing and resetting statuses. The constructor sets only Form.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FormTemplateAdminDto
{
    public FormTemplateAdminDto(FormTemplateDto form)
    {
        Form = form;
    }

    public FormTemplateDto Form { get; set; }

    public StatusForFormTemplateDto DefaultStatus { get; set; }
    public StatusForFormTemplateDto[] ApplicableStatuses { get; set; }
    public StatusForFormTemplateDto[] ClosingStatuses { get; set; }
    public StatusForFormTemplateDto[] ResetingStatuses { get; set; }
}
