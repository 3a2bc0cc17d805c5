namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Pojedynczy komunikat odpowiedzi koszyka.
    /// </summary>
    public class OdpowiedzKoszykaDlaPozycji
    {
        public string Tekst { get; set; }

        /// <summary> Rodzaj komunikatu (nazwa wartości KomunikatRodzaj). </summary>
        public string Typ { get; set; }

        /// <summary> Czas wyświetlania komunikatu (z konfiguracji koszyka). </summary>
        public int CzasWyswietlania { get; set; }
    }
}
