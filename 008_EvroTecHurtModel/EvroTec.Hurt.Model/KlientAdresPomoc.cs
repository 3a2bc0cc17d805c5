/*
 * Extends KlientAdres with the linked address ids, the address type and an optional parent id.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    public class KlientAdresPomoc : KlientAdres
    {
        public long? ParentId { get; set; }
        public long AdresId { get; set; }
        public long AdresErpId { get; set; }
        public TypAdresu TypAdresu { get; set; }
        public long Id { get; set; }       
    }
}
