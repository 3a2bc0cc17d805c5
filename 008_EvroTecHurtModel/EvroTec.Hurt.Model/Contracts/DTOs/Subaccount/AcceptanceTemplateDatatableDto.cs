/*
 * Flattens an acceptance template into a table row; the constructor copies id and name, and
 * OrganisationName stays null until it is set separately.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class AcceptanceTemplateDatatableDto
    {
        public AcceptanceTemplateDatatableDto(AcceptanceTemplateDto acceptanceTemplate)
        {
            Id = acceptanceTemplate.Id;
            Name = acceptanceTemplate.Name;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string OrganisationName { get; set; }
    }
}
