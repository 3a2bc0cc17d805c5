/*
 * Describes one product category in the language JezykId and the group GrupaId. It holds a name,
 * visibility, order, an optional parent, meta title, description and keywords, five free texts,
 * and an optional image id plus up to five optional photo ids.
 */
namespace EvroTec.Hurt.Api.SdkModel.Product
{
    public class ProductCategoryApi
    {
        public long Id { get; set; }
        public string Nazwa { get; set; }
        public bool Widoczna { get; set; }
        public int? ObrazekId { get; set; }
        public string Opis { get; set; }
        public int JezykId { get; set; }
        public int GrupaId { get; set; }
        /// <summary>
        /// Nullable, so a category may have no parent id at all.
        /// </summary>
        public long? ParentId { get; set; }
        public int Kolejnosc { get; set; }
        public string MetaTytul { get; set; }
        public string MetaOpis { get; set; }
        public string MetaSlowaKluczowe { get; set; }
        public string OpisNaProdukt { get; set; }
        public string Tekst1 { get; set; }
        public string Tekst2 { get; set; }
        public string Tekst3 { get; set; }
        public string Tekst4 { get; set; }
        public string Tekst5 { get; set; }
        public int? ZdjecieId1 { get; set; }
        public int? ZdjecieId2 { get; set; }
        public int? ZdjecieId3 { get; set; }
        public int? ZdjecieId4 { get; set; }
        public int? ZdjecieId5 { get; set; }
    }
}
