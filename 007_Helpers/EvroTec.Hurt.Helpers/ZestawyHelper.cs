/*
 * Parses a set definition of the form "quantity * productId; ..." into a map from product id to
 * quantity, e.g. "2,5*10; 1*7" gives {10: 2.5, 7: 1}.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace EvroTec.Hurt.Helpers
{

    public static class ZestawyHelper
    {
        public static Dictionary<long, decimal> PrzeksztalcZestawNaSkladniki(string definicja)
        {
            if (string.IsNullOrWhiteSpace(definicja))
            {
                return null;
            }

            try
            {
                var skladnik = definicja.Split(';');
                var result = new Dictionary<long, decimal> ();
                foreach (var skl in skladnik)
                {
                    var trimmed = skl.Trim();
                    if (!string.IsNullOrEmpty(trimmed))
                    {
                        var parts = trimmed.Split('*');
                        var idProduktu = long.Parse(parts[1].Trim());
                        var ilosc = decimal.Parse(parts[0].Trim().Replace(',', '.'), CultureInfo.InvariantCulture);
                        // A repeated product id keeps the last quantity. Any malformed part, such
                        // as one without '*', is wrapped in an exception that quotes the whole
                        // definition.
                        result[idProduktu] = ilosc;
                    }
                }
                // Null is returned when every part is empty, as it is for blank input.
                return result.Count > 0 ? result : null;
            }
            catch (Exception e)
            {
                throw new Exception($"Błąd parsowania definicji zestawu. Oczekiwany format: 'ilość * idProduktu; ilość * idProduktu'." +
                                    $"Wartość: '{definicja}'.", e);
            }
        }
    }
}
