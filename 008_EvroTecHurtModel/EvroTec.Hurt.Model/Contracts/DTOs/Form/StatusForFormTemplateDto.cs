/*
 * A status bound to one form template, with nullable flags for the default, form-closing and
 * response-date-resetting roles.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class StatusForFormTemplateDto
{
    public long Id { get; set; }
    public string Name { get; set; }
    public bool? IsDefault { get; set; }
    public bool? IsClosingForm { get; set; }
    public bool? IsResettingFormResponseDate { get; set; }

    public long FormTemplateId { get; set; }

}
