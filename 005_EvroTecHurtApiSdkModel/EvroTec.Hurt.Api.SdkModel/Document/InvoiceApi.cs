using System;

namespace EvroTec.Hurt.Api.SdkModel.Document
{
    /// <summary>
    /// Invoice fields on top of DocumentBaseApi. The amounts are non-nullable decimals, so an unset
    /// amount reads as 0; the recipient and the due date are nullable and may be missing.
    /// </summary>
    public class InvoiceApi : DocumentBaseApi
    {
        // Identyfikator odbiorcy dokumentu (może być równy Id klienta)

        public long? OdbiorcaId { get; set; }

        // Numer obcy faktury.

        public string NumerObcy { get; set; }

        // Termin platnosci dokumentu.

        public DateTime? TerminPlatnosci { get; set; }

        // Czy dokument zostal m.in zaplacony.

        public bool Zaplacono { get; set; }

        // Nazwa platnosci, pole czysto informacyjne.

        public string NazwaPlatnosci { get; set; }

        // Wartość netto dokumentu.

        public decimal WartoscNalezna { get; set; }

        // Wartość VAT dokumentu.

        public decimal WartoscVat { get; set; }

        // Czy jest to korekta

        public bool DokumentKorygujacy { get; set; }

        // Nr KSEF

        public string NrKsef { get; set; }

        // Numer własny zamówienia klienta

        public string NumerWlasnyZamowieniaKlienta { get; set; }
    }
}
