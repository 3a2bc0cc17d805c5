namespace EvroTec.Hurt.Core.Helper
{
    /// <summary>
    /// Postać treści wysyłanej przez HttpClientHelper.
    /// </summary>
    public enum TypPrzesylanychDanych
    {
        /// <summary> Tekst wysyłany bez zmian. </summary>
        StringContent
    }
}
