/*
 * Previews one acceptance level: its id and number, with the clients on it.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class AcceptanceTemplateLevelPreviewDto
    {
        public long Id { get; set; }
        public int Level { get; set; }
        public AcceptanceTemplateLevelClientPreviewDto[] Clients { get; set; }
    }
}
