namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// EksportDoExcel is an alias of Eksport (10), so ToString on 10 may return either name.
    /// </summary>
    public enum AkcjaMigracjiDanych
    {
        Import = 1,
        Eksport = 10,
        EksportDoExcel = Eksport
    }
}
