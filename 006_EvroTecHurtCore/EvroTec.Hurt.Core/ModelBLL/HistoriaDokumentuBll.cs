/*
 * Adapts a stored document-history row to IDokumentBazowy. Its stored amounts are wrapped as
 * WartoscLiczbowa values together with walutaB2b, and the client and extra data are held in
 * settable properties.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Dokument z tabeli HistoriaDokumentu jako dokument bazowy, na którym działają reguły punktowe i ich warunki.
    /// </summary>
    public class HistoriaDokumentuBll : HistoriaDokumentu, IDokumentBazowy
    {
        public string Status { get; set; }

        public ClientDto Klient { get; set; }

        /// <summary>
        /// Null when no client DTO has been set.
        /// </summary>
        public string NazwaKlienta => Klient?.Name;

        /// <summary>
        /// Every read creates a new WartoscLiczbowa, so changing the returned object does not
        /// change WartoscNetto.
        /// </summary>
        public WartoscLiczbowa DokumentWartoscNetto => new WartoscLiczbowa(WartoscNetto, walutaB2b);

        public WartoscLiczbowa DokumentWartoscBrutto => new WartoscLiczbowa(WartoscBrutto, walutaB2b);

        public WartoscLiczbowa DokumentWartoscNalezna
        {
            get { return new WartoscLiczbowa(WartoscNalezna, walutaB2b); }
            // Only the numeric value is stored; the currency of the assigned value is dropped. A
            // null value stores 0, for example.
            set { WartoscNalezna = value?.Wartosc ?? 0; }
        }

        public WaybillDto[] ListyPrzewozowe { get; set; }

        public int? DokumentDniSpoznienia { get; set; }
    }
}
