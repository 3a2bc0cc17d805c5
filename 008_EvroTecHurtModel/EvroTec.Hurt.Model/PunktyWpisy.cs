using System;
using ServiceStack.DataAnnotations;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Wpis w historii punktów klienta (naliczenie albo wydanie punktów).
    /// </summary>
    public class PunktyWpisy
    {
        /// <summary>
        /// Keeps an argument-less way to create an empty entry, with every property at its default,
        /// alongside the full constructor below.
        /// </summary>
        public PunktyWpisy()
        {
        }

        /// <summary>
        /// Copies each argument one-to-one into the matching property and leaves Id at 0.
        /// </summary>
        public PunktyWpisy(long klientId, decimal iloscPunktow, DateTime data, string autor, string opis, long dokumentId, bool dodanyRecznie)
        {
            KlientId = klientId;
            IloscPunktow = iloscPunktow;
            Data = data;
            Autor = autor;
            Opis = opis;
            DokumentId = dokumentId;
            DodanyRecznie = dodanyRecznie;
        }

        /// <summary>
        /// Filled in by the database when the row is inserted, so a freshly constructed entry has
        /// Id 0.
        /// </summary>
        [AutoIncrement]
        public int Id { get; set; }

        public long KlientId { get; set; }

        /// <summary>
        /// Maps this property to a column named Punkty: code uses IloscPunktow while the table and
        /// queries use Punkty.
        /// </summary>
        [Alias("Punkty")]
        public decimal IloscPunktow { get; set; }

        public DateTime Data { get; set; }

        public string Autor { get; set; }

        public string Opis { get; set; }

        public long DokumentId { get; set; }

        public bool DodanyRecznie { get; set; }
    }
}
