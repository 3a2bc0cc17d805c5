/*
 * Turns rows keyed by row number into a map from product code to decimal quantity, reading the two
 * given column indexes. Fully blank rows are skipped silently. A row with no code, an unparsable
 * quantity, or a code already seen is skipped with a warning added to the caller's komunikaty
 * through IKomunikatBll. The parameterless constructor obtains IKomunikatBll from Resolver.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Importy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model48.Dependency;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje.Importy
{
    public class TworzenieSlownikaProduktowZIloscia : ITworzenieSlownikaProduktowZIloscia
    {
        private readonly IKomunikatBll _komunikatyBll;

        public TworzenieSlownikaProduktowZIloscia() :
           this(Resolver.Resolve<IKomunikatBll>())
        { }

        public TworzenieSlownikaProduktowZIloscia(IKomunikatBll komunikatyBll)
        {
            this._komunikatyBll = komunikatyBll;
        }

        public Dictionary<string, decimal> Utworz(IDictionary<int, object[]> wierszeZDanymi, int kolumnaZKodem, int kolumnaZIloscia, ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty, string tekstNumeruWiersza = "Wiersz o numerze")
        {
            Dictionary<string, decimal> produktyZIloscia = new Dictionary<string, decimal>();

            foreach (KeyValuePair<int, object[]> wiersz in wierszeZDanymi)
            {
                string kod = PobierzWartosc(wiersz.Value, kolumnaZKodem);
                string ilosc = PobierzWartosc(wiersz.Value, kolumnaZIloscia);

                if (string.IsNullOrWhiteSpace(kod) && string.IsNullOrWhiteSpace(ilosc))
                {
                    //pusta pozycja - pomijamy ją
                    continue;
                }

                // Cell values are already trimmed, so empty here also covers whitespace. Reaching
                // this branch means a quantity is present but the code is missing.
                if (string.IsNullOrEmpty(kod))
                {
                    Komunikat komunikat = new Komunikat(tekstNumeruWiersza + ": {0} zostanie pominięty, w kolumnie kodu kreskowego znajduje się pusta wartość.", KomunikatRodzaj.Ostrzezenie, wiersz.Key);
                    _komunikatyBll.DodajKomunikat(ref komunikaty, komunikat);
                    continue;
                }

                // Parsing uses decimal.TryParse with the current culture on the output of
                // PodmienSeparator. On failure the warning shows the trimmed raw text, or nothing
                // when the cell was null.
                if (string.IsNullOrEmpty(ilosc) || !decimal.TryParse(ilosc.PodmienSeparator(), out decimal iloscNaProdukcie))
                {
                    Komunikat komunikat = new Komunikat("Nie udało się wczytać ilości dla produktu o kodzie kreskowym: {0}. " + tekstNumeruWiersza + ": {1}. Niepoprawna wartość: {2}. Produk został pominięty.", KomunikatRodzaj.Ostrzezenie, kod, wiersz.Key, ilosc);
                    _komunikatyBll.DodajKomunikat(ref komunikaty, komunikat);
                    continue;
                }
                // The first occurrence wins. With row 3 "ABC" 2 and row 7 "ABC" 5, ABC maps to 2
                // and row 7 only adds a warning. Keys are compared case-sensitively by the default
                // string comparer.
                if (produktyZIloscia.ContainsKey(kod))
                {
                    Komunikat komunikat = new Komunikat("Zdublowana pozycja w pliku. Zdublowany kod kreskowy to: {0}, ilość: {1}. Produkt zostanie pominięty.", KomunikatRodzaj.Ostrzezenie, kod, iloscNaProdukcie);
                    _komunikatyBll.DodajKomunikat(ref komunikaty, komunikat);
                    continue;
                }

                produktyZIloscia.Add(kod, iloscNaProdukcie);
            }
            return produktyZIloscia;
        }

        /// <summary>
        /// Returns the trimmed text of the cell, or null when the cell is null. An index past the
        /// row length throws IndexOutOfRangeException, which Utworz does not catch.
        /// </summary>
        private string PobierzWartosc(object[] wartosci, int indeks)
        {
            return wartosci[indeks]?.ToString()?.Trim();
        }
    }
}
