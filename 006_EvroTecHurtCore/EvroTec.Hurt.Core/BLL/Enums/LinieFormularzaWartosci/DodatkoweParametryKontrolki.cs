namespace EvroTec.Hurt.Core.BLL.Enums.LinieFormularzaWartosci
{
    /// <summary>
    /// Klucze dodatkowych parametrów kontrolki dodatkowego pola koszyka.
    /// </summary>
    public enum DodatkoweParametryKontrolki
    {
        Wartosci,
        DataMinimalna,
        DataMaksymalna,
        WykluczoneDni
    }
}
