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

        /// <summary> Liczba z podaną liczbą miejsc po separatorze bieżącej kultury, np. 15.68 i 4 miejsca: "15.6800". </summary>
        public static string DoStringZIlosciaMiejscPoSeparatorze(this decimal wartosc, int liczbaMiejsc)
        {
            return wartosc.ToString("F" + liczbaMiejsc);
        }
    }
}
