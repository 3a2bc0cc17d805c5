namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Pozycja dokumentu (tabela HistoriaDokumentuProdukt).
    /// </summary>
    public class HistoriaDokumentuProdukt
    {
        public long Id { get; set; }

        public long DokumentId { get; set; }

        public long? ProduktId { get; set; }

        /// <summary> Id produktu bazowego (wiersza tabeli Produkt) pozycji. </summary>
        public long ProduktIdBazowy { get; set; }

        /// <summary> Ilość w jednostce JednostkaMiary. </summary>
        public decimal Ilosc { get; set; }

        /// <summary> Id jednostki miary pozycji. </summary>
        public long JednostkaMiary { get; set; }
    }
}
