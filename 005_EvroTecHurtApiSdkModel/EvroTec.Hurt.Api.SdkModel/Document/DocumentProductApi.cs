namespace EvroTec.Hurt.Api.SdkModel.Document
{
    /// <summary>
    /// One line of a document; DokumentId links it to the owning document's Id. Line Id is int,
    /// while document ids are long. ProduktId and ProduktIdBazowy are nullable and stay null when
    /// absent. JednostkaMiary is not nullable, so a missing unit reads as 0. Prices and values are
    /// stored as given and are not recalculated from each other here.
    /// </summary>
    public class DocumentProductApi
    {
        /// <summary>
        /// Id pozycji dokumentu w Solexie (używane obecnie tylko dla zamówień)
        /// </summary>
        public int Id { get; set; }

        public long DokumentId { get; set; }

        public string KodProduktu { get; set; }

        public string NazwaProduktu { get; set; }

        public decimal Ilosc { get; set; }

        public decimal CenaBrutto { get; set; }

        public decimal CenaNetto { get; set; }

        public decimal WartoscBrutto { get; set; }

        public decimal WartoscNetto { get; set; }

        public decimal Vat { get; set; }

        public decimal WartoscVat { get; set; }

        public decimal Rabat { get; set; }

        /// <summary>
        /// Identyfikator produktu w Solexie (używane obecnie tylko dla zamówień)
        /// </summary>
        public long? ProduktId { get; set; }

        public string Opis { get; set; }
        /// <summary>
        /// Cena netto po rabacie użyte w zamówieniach, uwzględnia ewentualne promocje, cena indywidualna klienta, poziomy cen w przypadku różnych klientów 
        /// </summary>
        public decimal CenaNettoPoRabacie { get; set; }
        /// <summary>
        /// Cena brutto po rabacie użyte w zamówieniach, uwzględnia ewentualne promocje, cena indywidualna klienta, poziomy cen w przypadku różnych klientów 
        /// </summary>
        public decimal CenaBruttoPoRabacie { get; set; }
        public string Opis2 { get; set; }
        /// <summary>
        ///  Identyfikator produktu bazowego w Solexie (używane obecnie tylko dla zamówień)
        /// </summary>
        public long? ProduktIdBazowy { get; set; }
        /// <summary>
        /// Identyfikator jednostki miary Evrotec (używane obecnie tylko dla zamówień)
        /// </summary>
        public long JednostkaMiary { get; set; }
    }
}
