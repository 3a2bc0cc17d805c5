/*
 * Bundles an acceptance template with its levels so the two travel together.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class AcceptanceTemplatePutDto
    {
        public AcceptanceTemplateDto Template { get; set; }
        public AcceptanceTemplateLevelDto[] Levels { get; set; }
    }
}
