using System;
using ServiceStack.DataAnnotations;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Adres email zapisany do newslettera (bez konta klienta).
    /// </summary>
    public class NewsletterZapisani
    {
        [AutoIncrement]
        public int Id { get; set; }

        public string Email { get; set; }

        public string AdersIp { get; set; }

        public DateTime DataZapisania { get; set; }

        /// <summary> Data wypisania; brak - adres jest zapisany. </summary>
        public DateTime? DataWypisania { get; set; }

        /// <summary> Id języka, w którym zapisano adres. </summary>
        public int Jezyk { get; set; }
    }
}
