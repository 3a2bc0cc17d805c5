namespace EvroTec.Hurt.Model.TypeConverter
{
    /// <summary> Kwota (lub ilość) razem z nazwą waluty (lub jednostki). </summary>
    public class WartoscLiczbowa
    {
        public WartoscLiczbowa(decimal wartosc, string waluta)
        {
            Wartosc = wartosc;
            Waluta = waluta;
        }

        /// <summary> Wartość bez waluty (jednostki). </summary>
        public WartoscLiczbowa(decimal wartosc) : this(wartosc, null)
        {
        }

        public decimal Wartosc { get; set; }

        public string Waluta { get; set; }

        public static WartoscLiczbowa operator -(WartoscLiczbowa a, WartoscLiczbowa b)
        {
            return new WartoscLiczbowa(a.Wartosc - b.Wartosc, a.Waluta);
        }

        public static explicit operator decimal(WartoscLiczbowa wartosc)
        {
            return wartosc.Wartosc;
        }
    }
}
