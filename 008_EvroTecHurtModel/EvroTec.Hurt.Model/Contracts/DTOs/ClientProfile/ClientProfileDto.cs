/*
 * One client's setting, keyed by ClientId and Type, with the value held both as an object and as
 * JSON. Additional may be null.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.ClientProfile
{
    public class ClientProfileDto
    {
        public long ClientId { get; set; }
        public string Additional { get; set; }
        public TypUstawieniaKlienta Type { get; set; }
        public string ValueJSON { get; set; }
        public object Value { get; set; }
    }
}
