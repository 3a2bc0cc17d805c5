/*
 * A form status given by id and name, with a flag for whether changing to it sends email.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FormTemplateStatusDto
{
    public long Id { get; set; }
    public string Name { get; set; }
    public bool SendsEmailOnStatusChange { get; set; }
}
