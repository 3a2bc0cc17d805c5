namespace EvroTec.Hurt.Api.EvrotecApiExecutor.Enums
{
    /// <summary>
    /// Gdzie trafia parametr zapytania
    /// </summary>
    public enum ParamType
    {
        /// <summary>
        /// Parametr w query string (?nazwa=wartosc)
        /// </summary>
        Query,
        /// <summary>
        /// Parametr w query string (?nazwa=wartosc); lista jako powtorzony klucz
        /// </summary>
        QueryParam,
        /// <summary>
        /// Wstawiany w miejsce {nazwa} w adresie
        /// </summary>
        UrlSegment
    }
}
