namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Symbol (rodzaj) modułu dodatkowego pola koszyka.
    /// </summary>
    public enum SymboleModulowKoszyka
    {
        KodPunktuOdbioruyDostaw,
        Fsltipowy
    }
}
