/*
 * Lists the Produkt fields whose stored value type is string, mapping each field's display name to
 * its field name.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.DostepDane.DaneObiektu;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper.Slowniki
{
    /// <summary>
    /// Tekstowe pola produktu (nazwa wyświetlana - nazwa pola).
    /// </summary>
    public class SLownikPolaStringoweDlaProduktu : SlownikBazowy
    {
        protected override Dictionary<string, object> WygenerujSlownik
        {
            get
            {
                var wynik = new Dictionary<string, object>();
                // The string-type filter is applied before any key is added, so fields of other
                // types never reach the dictionary.
                foreach (var pole in typeof(Produkt).PobierzPola(false, false).Where(x => x.TypPrzechowywanejWartosci == typeof(string)))
                {
                    // When display names repeat, the first field keeps the key; a plain Add would
                    // throw ArgumentException on the second one.
                    if (!wynik.ContainsKey(pole.NazwaWyswietlana))
                    {
                        wynik.Add(pole.NazwaWyswietlana, pole.NazwaPola);
                    }
                }
                // The dictionary is rebuilt each time the property is read.
                return wynik;
            }
        }
    }
}
