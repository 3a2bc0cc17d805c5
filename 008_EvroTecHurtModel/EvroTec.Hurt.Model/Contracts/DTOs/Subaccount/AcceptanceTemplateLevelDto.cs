/*
 * Describes one numbered level of an acceptance template and the ids of the clients on it.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class AcceptanceTemplateLevelDto
    {
        public int Id { get; set; }
        public int AcceptanceTemplateId { get; set; }
        public int Level { get; set; }
        public long[] ClientIds { get; set; }
    }
}
