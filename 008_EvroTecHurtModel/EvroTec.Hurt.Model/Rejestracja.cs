/*
 * Plain data holder for one registration request. It holds company and contact data, a main
 * address, separate shipping-address fields, a one-time password entered twice, consent flags,
 * remarks, the source IP, the date and two statuses. It has no methods, so nothing here checks
 * that HasloJednorazowe equals HasloJednorazowePowtorz or that the consents are true.
 */
using System;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Zgłoszenie rejestracji nowego klienta na platformie.
    /// </summary>
    public class Rejestracja
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }

        public string ImieNazwisko { get; set; }

        public string Email { get; set; }

        public string Telefon { get; set; }

        public string Nip { get; set; }

        public string RodzajDzialalnosci { get; set; }

        public string Ulica { get; set; }

        public string NrDomu { get; set; }

        public string KodPocztowy { get; set; }

        public string Miasto { get; set; }

        public string Panstwo { get; set; }

        public string WysylkaUlica { get; set; }

        public string WysylkaNrDomu { get; set; }

        public string WysylkaKodPocztowy { get; set; }

        public string WysylkaMiasto { get; set; }

        public string WysylkaPanstwo { get; set; }

        public string HasloJednorazowe { get; set; }

        public string HasloJednorazowePowtorz { get; set; }

        public bool AkceptacjaRegulaminu { get; set; }

        public bool PrzetwarzanieDanychOsobowych { get; set; }

        public bool FakturyElektroniczne { get; set; }

        public string Uwagi { get; set; }

        public string AdresIp { get; set; }

        public DateTime DataRejestracji { get; set; }

        /// <summary>
        /// Status and StatusEksportu are separate values, each set on its own; changing one does
        /// not change the other.
        /// </summary>
        public RegisterStatus Status { get; set; }

        public RegisterExportStatus StatusEksportu { get; set; }
    }
}
