namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Licencjonowane funkcje platformy
    /// </summary>
    public enum Licencje
    {
        KoszykiAkceptacja,
        SzablonyLimitow
    }
}
