namespace EvroTec.Hurt.Model.Api
{
    /// <summary>
    /// Kolumna tabeli w parametrach kontrolki (PropertisyZNaglowkami, ColumnsToShowJSON): pole modelu, nagłówek i sortowanie.
    /// </summary>
    public class PropertisZNaglowkiem
    {
        public string NazwaPropertisa { get; set; }

        public string FrazaWyswietlana { get; set; }

        public bool DomyslneSortowanie { get; set; }

        public string KierunekSortowania { get; set; }
    }
}
