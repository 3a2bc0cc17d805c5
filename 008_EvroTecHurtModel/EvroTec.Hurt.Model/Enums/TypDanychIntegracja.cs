namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Rodzaj danych pliku integracyjnego (nazwa katalogu szablonów w Views\Integracja)
    /// </summary>
    public enum TypDanychIntegracja
    {
        /// <summary> Oferta produktów klienta (pliki xmlapi) </summary>
        Produkty = 0
    }
}
