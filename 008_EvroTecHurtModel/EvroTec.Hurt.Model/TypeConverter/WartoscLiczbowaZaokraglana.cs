namespace EvroTec.Hurt.Model.TypeConverter
{
    /// <summary> Ilość razem z nazwą jednostki. </summary>
    public class WartoscLiczbowaZaokraglana : WartoscLiczbowa
    {
        public WartoscLiczbowaZaokraglana(decimal wartosc, string jednostka) : base(wartosc, jednostka)
        {
        }
    }
}
