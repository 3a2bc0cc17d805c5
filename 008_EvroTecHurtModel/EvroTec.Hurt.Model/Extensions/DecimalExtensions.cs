namespace EvroTec.Hurt.Model.Extensions
{
    public static class DecimalExtensions
    {
        /// <summary> Kwota z nazwą waluty, np. "12.50 PLN"; pusty tekst, gdy kwoty brak. </summary>
        public static string GetValueWithCurrencyName(this decimal? wartosc, string nazwaWaluty)
        {
            if (!wartosc.HasValue)
            {
                return string.Empty;
            }

            return $"{wartosc.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)} {nazwaWaluty}".Trim();
        }

        /// <summary>
        /// Wartość z podaną liczbą miejsc po separatorze (4: 15.68 -> "15,6800" w kulturze bieżącej);
        /// dla liczby miejsc 0 lub mniejszej - zapis domyślny wartości.
        /// </summary>
        public static string DoStringZIlosciaMiejscPoSeparatorze(this decimal wartosc, int liczbaMiejsc)
        {
            return liczbaMiejsc > 0 ? wartosc.ToString("F" + liczbaMiejsc) : wartosc.ToString();
        }
    }
}
