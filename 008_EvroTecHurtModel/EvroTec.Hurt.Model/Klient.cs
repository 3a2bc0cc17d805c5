using System;

namespace EvroTec.Hurt.Model
{
    public class Klient
    {
        public long Id { get; set; }

        public int JezykId { get; set; }

        public string Email { get; set; }

        public bool Aktywny { get; set; }

        public long? KlientNadrzednyId { get; set; }

        public DateTime? DataOstatniegoLogowania { get; set; }
    }
}
