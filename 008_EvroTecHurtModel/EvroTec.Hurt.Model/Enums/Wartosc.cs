namespace EvroTec.Hurt.Model.Enums
{
    /// <summary> Warunek naliczenia rabatu dodatkowego (no value of it is used in the code yet). </summary>
    public enum Wartosc
    {
    }
}
