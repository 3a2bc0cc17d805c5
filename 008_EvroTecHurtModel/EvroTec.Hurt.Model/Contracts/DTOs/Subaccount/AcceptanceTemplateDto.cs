/*
 * Identifies an acceptance template by id and name and ties it to an organisation.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class AcceptanceTemplateDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public long OrganisationId { get; set; }
    }
}
