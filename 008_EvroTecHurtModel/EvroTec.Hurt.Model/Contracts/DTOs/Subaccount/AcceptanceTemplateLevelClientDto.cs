/*
 * Assigns one client to one level of an acceptance template.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class AcceptanceTemplateLevelClientDto
    {
        public int Id { get; set; }
        public int AcceptanceTemplateLevelId { get; set; }
        public long ClientId { get; set; }
    }
}
