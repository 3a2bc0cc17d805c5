/*
 * Flat record of one document history entry extending DokumentBazowy. It carries the client,
 * recipient and currency references, dates, payment data and net, gross, VAT and due amounts.
 * Plain get/set properties with no logic.
 */
using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    public class HistoriaDokumentu : DokumentBazowy
    {
        public long KlientId { get; set; }

        public long? OdbiorcaId { get; set; }

        public long? IdSubkontaSkladajacegoZamowienie { get; set; }

        public long? WalutaId { get; set; }

        /// <summary>
        /// Text currency field held alongside the numeric WalutaId.
        /// </summary>
        public string walutaB2b { get; set; }

        public RodzajDokumentu Rodzaj { get; set; }

        public string NazwaDokumentu { get; set; }

        public string NumerObcy { get; set; }

        public string NumerWlasnyZamowieniaKlienta { get; set; }

        public long? IdZamowieniaZPlatformy { get; set; }

        public long? StatusId { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset value reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime DataDodania { get; set; }

        public DateTime DataUtworzenia { get; set; }

        public DateTime? DataWyslaniaDokumentu { get; set; }

        public DateTime? TerminPlatnosci { get; set; }

        public DateTime? TerminRealizacji { get; set; }

        public string NazwaPlatnosci { get; set; }

        public decimal WartoscNetto { get; set; }

        public decimal WartoscBrutto { get; set; }

        public decimal WartoscVat { get; set; }

        public decimal WartoscNalezna { get; set; }

        public bool Zaplacono { get; set; }

        /// <summary>
        /// Nullable, unlike Zaplacono and DokumentKorygujacy, so an unknown reservation state stays
        /// distinct from false.
        /// </summary>
        public bool? Rezerwacja { get; set; }

        public bool DokumentKorygujacy { get; set; }

        /// <summary>
        /// Holds a Guid reference, not file content; null when no PDF is set.
        /// </summary>
        public Guid? DokumentPdf { get; set; }

        public string Uwagi { get; set; }
    }
}
