/*
 * Builds B2B display numbers for synchronization orders and creates split copies of an order.
 * GetB2BNumber joins a prefix, the split or temporary number, a count suffix limited to 20
 * characters, and the split reason. The two extension methods only pass it the order's fields.
 * CreateSplittedOrder sets the clone's split fields before recomputing B2BNumber from them.
 */
using EvroTec.Hurt.Api.SdkModel.Order;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class ZamowienieExtensions
    {
        public static string NazwaB2BZamowienia(this SynchronizationOrder zamowienie)
        {
            var nazwaB2B = GetB2BNumber(zamowienie.TemporaryOrderNumber, zamowienie.SplitOrderNumber, zamowienie.SplitReason, zamowienie.CountOfSplitOrders);

            return nazwaB2B;
        }

        /// <summary>
        /// Returns the same text as NazwaB2BZamowienia.
        /// </summary>
        public static string DoklejInfoNumer(this SynchronizationOrder zamowienie)
        {
            return GetB2BNumber(zamowienie.TemporaryOrderNumber, zamowienie.SplitOrderNumber, zamowienie.SplitReason, zamowienie.CountOfSplitOrders);
        }

        public static string GetB2BNumber(string temporaryOrderNumber, string numerZRozbicia, string powodRozbicia, int? iloscRozbitych)
        {
            var nazwa = "B2B ";
            // A split number takes precedence over the temporary number. With neither, the result
            // stays "B2B " with a trailing space.
            if (string.IsNullOrEmpty(numerZRozbicia))
            {
                if (!string.IsNullOrEmpty(temporaryOrderNumber))
                {
                    nazwa += temporaryOrderNumber;
                }
            }
            else
            {
                nazwa += numerZRozbicia;
            }


            if (iloscRozbitych != null)
            {
                // For temporary number T123, no split number and count 3, the result is "B2B T123
                // 3 z 3". For split number T123/2 and count 3, it is "B2B T123/2 z 3".
                var temp = string.IsNullOrEmpty(numerZRozbicia) ? " " + iloscRozbitych.Value : "";
                temp += " z " + iloscRozbitych.Value;

                // When the total would exceed 20, the base is cut so that base plus suffix is
                // exactly 20. For suffix " z 3", the first 16 characters are kept.
                if (nazwa.Length + temp.Length > 20)
                {
                    nazwa = nazwa.Substring(0, 20 - temp.Length);
                }
                nazwa += temp;
            }




            // The reason is appended after the 20-character limit, so the final text can be longer
            // than 20.
            if (!string.IsNullOrEmpty(powodRozbicia))
            {
                nazwa += "/" + powodRozbicia;
            }

            return nazwa;
        }

       /// <summary>
       /// Do przdanego zamówienia doklej informacje o rozbitym numerzę do numeru tymczasowego
       /// </summary>
        public static SynchronizationOrder CreateSplittedOrder(this SynchronizationOrder order, int kolejnyNumerRozbitegoZamowienia, string powodRozbicia, int dlugoscNumeruRozbicia = 20)
        {
            // Index 2 on T123 gives T123/2. Longer results are cut to dlugoscNumeruRozbicia
            // characters, which is 20 by default.
            var numerRozbitegoZamowienia = $"{order.TemporaryOrderNumber}/{kolejnyNumerRozbitegoZamowienia}";
            if (numerRozbitegoZamowienia.Length > dlugoscNumeruRozbicia)
            {
                numerRozbitegoZamowienia = numerRozbitegoZamowienia.Substring(0, dlugoscNumeruRozbicia);
            }

            var splitOrder = order.KlonujObiekt();
            splitOrder.SplitOrderNumber = numerRozbitegoZamowienia;
            splitOrder.SplitReason = powodRozbicia;
            splitOrder.SplitedOrder = true;
            // Reads the split fields set just above, so this line must stay after them.
            splitOrder.B2BNumber = splitOrder.NazwaB2BZamowienia();
            // The returned split order starts with no positions.
            splitOrder.PositionsOfOrder.Clear();

            return splitOrder;
        }
    }
}
