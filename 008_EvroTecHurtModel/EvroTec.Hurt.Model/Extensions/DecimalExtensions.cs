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
    }
}
