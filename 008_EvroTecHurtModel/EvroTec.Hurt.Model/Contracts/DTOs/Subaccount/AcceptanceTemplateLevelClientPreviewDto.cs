/*
 * Reduces a light client record to the id, name and email shown for an acceptance level; the
 * constructor reads its argument, so a null argument throws.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class AcceptanceTemplateLevelClientPreviewDto
    {
        public AcceptanceTemplateLevelClientPreviewDto(ClientLightDto clientLightDto)
        {
            Id = clientLightDto.Id;
            Name = clientLightDto.Name;
            Email = clientLightDto.Email;
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
    }
}
