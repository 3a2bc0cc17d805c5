using System;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Zamówienie złożone na platformie (z koszyka).
    /// </summary>
    public class Zamowienie : DokumentBazowy
    {
        public long KlientId { get; set; }

        public string NazwaDokumentu { get; set; }

        public DateTime DataUtworzenia { get; set; }

        public bool CzyZlozonePrzezPracownika { get; set; }

        /// <summary> Komunikat błędu przetwarzania zamówienia. </summary>
        public string BladKomunikat { get; set; }
    }
}
