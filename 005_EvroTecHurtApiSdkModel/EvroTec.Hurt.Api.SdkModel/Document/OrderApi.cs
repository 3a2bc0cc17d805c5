using System;

namespace EvroTec.Hurt.Api.SdkModel.Document
{
    /// <summary>
    /// Order fields on top of DocumentBaseApi. The amounts are non-nullable decimals, so unset
    /// values read as 0; the recipient, payment date and fulfilment date are nullable and may be
    /// missing.
    /// </summary>
    public class OrderApi : DocumentBaseApi
    {
        // Identyfikator odbiorcy dokumentu (może być równy Id klienta)

        public long? OdbiorcaId { get; set; }
        // Numer obcy faktury.

        public string NumerObcy { get; set; }

        // Termin platnosci dokumentu.

        public DateTime? TerminPlatnosci { get; set; }

        // Termin realizacji zamówienia.

        public DateTime? TerminRealizacji { get; set; }

        // Czy dokument zostal m.in zaplacony.

        public bool Zaplacono { get; set; }

        // Nazwa platnosci, pole czysto informacyjne.

        public string NazwaPlatnosci { get; set; }

        // Wartość netto dokumentu (przeliczona warotść netto zamówienia i wartości netto wszystkich pozycji)

        public decimal WartoscNalezna { get; set; }

        // Wartość VAT dokumentu (przeliczona wartość zamówienia vs wartość vat wszystkich pozycji)

        public decimal WartoscVat { get; set; }
    }
}
