/*
 * Plain data holders with no behaviour: a document with an Id, a name, an invoice total and a
 * currency, holding an array of items. Each item carries a unit, the invoiced and claimed
 * quantities, a net price, description and comment text, and an optional Status.
 */
namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class OldDocumentItemsFromDocumentsFilledFieldDocument
    {
        public long Id { get; set; }
        public OldDocumentItemsFromDocumentsFilledFieldDocumentItem[] Pozycje { get; set; }
        public string Nazwa { get; set; }

        public decimal WartoscFaktury { get; set; }
        public string Waluta { get; set; }
    }

    public class OldDocumentItemsFromDocumentsFilledFieldDocumentItem
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Jednostka { get; set; }
        public decimal IloscNaFakturze { get; set; }
        public decimal IloscReklamowana { get; set; }
        public string Opis { get; set; }
        public string Komentarz { get; set; }
        /// <summary>
        /// Nullable, so an item may have no Status at all.
        /// </summary>
        public long? Status { get; set; }
        public decimal CenaNettoNaFakturze { get; set; }
    }
}
