namespace EvroTec.Hurt.Model
{
    /// <summary> Para klucz - wartość parametru modułu. </summary>
    public class ParametrModulu<TKlucz, TWartosc>
    {
        public TKlucz Klucz { get; set; }

        public TWartosc Wartosc { get; set; }
    }
}
