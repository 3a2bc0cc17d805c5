namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Parametry przycisku dodawania produktu do koszyka.
    /// </summary>
    public class DodawanieProduktuPrzyciski
    {
        public DodawanieProduktuPrzyciski(bool dodawanieTekstowe, string tekstPrzyciskBrak, string tekstPrzyciskJest, bool jestWKoszyku, decimal iloscWKoszyku)
        {
            DodawanieTekstowe = dodawanieTekstowe;
            TekstPrzyciskBrak = tekstPrzyciskBrak;
            TekstPrzyciskJest = tekstPrzyciskJest;
            JestWKoszyku = jestWKoszyku;
            IloscWKoszyku = iloscWKoszyku;
        }

        /// <summary> Przycisk z napisem zamiast ikony. </summary>
        public bool DodawanieTekstowe { get; set; }

        /// <summary> Napis, gdy produktu nie ma w koszyku. </summary>
        public string TekstPrzyciskBrak { get; set; }

        /// <summary> Napis, gdy produkt jest już w koszyku. </summary>
        public string TekstPrzyciskJest { get; set; }

        public bool JestWKoszyku { get; set; }

        public decimal IloscWKoszyku { get; set; }
    }
}
