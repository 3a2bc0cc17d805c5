namespace EvroTec.Hurt.Model.Enums
{
    /// <summary> Warunek naliczenia rabatu dodatkowego: jak nowy rabat ma się mieć do obecnego. </summary>
    public enum Wartosc
    {
        Rowna,
        Wieksza,
        WiekszaLubRowna,
        Mniejsza,
        MniejszaLubRowna
    }
}
