using System;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.RozszerzeniaKlas
{
    /// <summary>
    /// Klasa zawiera metody rozszerzające dla typu <see cref="decimal"/>.
    /// </summary>
    public static class DecimalExtension
    {

        /// <summary>
        /// <para>Metoda zwraca wartość tekstową na podstawie wartości liczbowej i konfiguracji liczby znaków po separatorze.</para>
        /// <para>Przykład (ustawiona wartość 4) ""15.68" -> "15.6800"".</para>
        /// <para>W przypadku braku ustawienia użyta będzie systemowa wartość separatora.</para>
        /// </summary>
        /// <param name="wartosc">Wartość liczbowa.</param>
        /// <param name="doklejString">Wartość do doklejenia na końcu wartość (np.: %)</param>
        /// <returns></returns>
        public static string DoRabatStringZZaokragleniemZKonfiguracji(this decimal wartosc, string doklejString = "%")
        {
            // The place count is read from configuration on each call, not cached here.
            var liczbaMiejsc = EvrotecBllCalosc.PobierzInstancje.Konfiguracja.RabatZaokraglacDoIluMiejsc;

            return wartosc.DoStringZIlosciaMiejscPoSeparatorze(liczbaMiejsc) + doklejString;
        }

        /// <summary>
        /// Metoda rozszerzająca używana do zaokrąglenia wartości zmiennej typu decimal wg standardowych 
        /// i rarelnych reguł określonych w PL.
        /// </summary>
        /// <param name="valueToRound"></param>
        /// <param name="precision"></param>
        /// <param name="roundType"></param>
        /// <returns>The valueToRound with rounding calculated</returns>
        public static decimal EvrotecRound(this decimal valueToRound, int precision, RodzajZaokraglania roundType)
        {
            var result = valueToRound;

            // Example: precision 2 gives factor 100.
            var factor = (decimal)Math.Pow(10, precision);

            if (roundType == RodzajZaokraglania.Math_Round_AwayFromZero)
            {
                var withPoint = result * factor;
                if(withPoint % (decimal)1 != (decimal)0)
                    withPoint = withPoint + 1;

                result = withPoint / factor; 
            }

            // Math.Floor goes toward negative infinity. At precision 2, 12.345 becomes 1234.5,
            // then 1234, then 12.34; -12.345 becomes -12.35.
            return Math.Floor(result * factor) / factor;
        }
    }
}
