using System;

namespace EvroTec.Hurt.Api.SdkModel.Document
{
    /// <summary>
    /// Offer fields on top of DocumentBaseApi; DataWaznosci is nullable.
    /// </summary>
    public class OfferApi : DocumentBaseApi
    {
        // Termin obowiązywania oferty

        public DateTime? DataWaznosci { get; set; }

        // Czy wygenerowano zamówienie z oferty
        public bool Aktywna { get; set; }
    }
}
