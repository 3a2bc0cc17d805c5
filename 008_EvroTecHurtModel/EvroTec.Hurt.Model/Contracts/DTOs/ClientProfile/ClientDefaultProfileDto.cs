/*
 * Default client setting: a TypUstawieniaKlienta type, the value as an object and as JSON, and a
 * ForLoggedIn flag. Additional starts empty, not null.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.ClientProfile
{
    public class ClientDefaultProfileDto
    {
        public string Additional { get; set; } = string.Empty;
        public TypUstawieniaKlienta Type { get; set; }
        public object Value { get; set; }
        public string ValueJSON { get; set; }
        public bool ForLoggedIn { get; set; }
    }
}
