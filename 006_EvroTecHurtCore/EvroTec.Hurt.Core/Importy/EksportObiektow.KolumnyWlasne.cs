/*
 * Builds extra export columns for products and clients. Each public method reads the related
 * records once and emits one column per attribute, unit name, warehouse or category group. It then
 * passes each column to WartosciDlaObiektow, which produces one joined string per object, keyed by
 * the object's position in the input list.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Importy
{
    /// <summary>
    /// Własne kolumny eksportu pól produktów i klientów: cechy wg atrybutu, jednostki, stany wg magazynu, kategorie klientów
    /// wg grupy. Każda metoda zwraca nazwę kolumny dodatkowej (grupę) i wartości dla kolejnych obiektów (indeks obiektu).
    /// </summary>
    public partial class EksportObiektow
    {
        /// <summary> Kolumna na atrybut: nazwy cech produktu z tego atrybutu. </summary>
        public Dictionary<string, Dictionary<object, string>> PobierzCechyProduktow(List<object> produkty)
        {
            // Cast throws InvalidCastException if an element is not a ProduktBazowy.
            var produktyBazowe = produkty.Cast<ProduktBazowy>().ToList();
            var idCech = produktyBazowe.Where(x => x.IdCechPRoduktu != null).SelectMany(x => x.IdCechPRoduktu).Distinct().ToArray();
            // The lookup is skipped when no product has features. ToDictionary throws on a
            // duplicate feature Id.
            var cechy = idCech.Any()
                ? _cechyAtrybuty.PobierzCechyOId(idCech, _configBLL.JezykIDDomyslny).ToDictionary(x => x.Id)
                : new Dictionary<long, Cecha>();
            var nazwyAtrybutow = _daneDostep.Pobierz<Atrybut>().ToDictionary(x => x.Id, x => x.Nazwa);

            var wynik = new Dictionary<string, Dictionary<object, string>>();
            // Columns exist only for attributes that have at least one loaded feature.
            foreach (var atrybutId in cechy.Values.Select(x => x.AtrybutId).Distinct())
            {
                // An unknown attribute falls back to its Id as text. Two attributes with the same
                // name share one key, and the later one overwrites the earlier column.
                var kolumna = nazwyAtrybutow.TryGetValue(atrybutId, out var nazwa) ? nazwa : atrybutId.ToString();
                // For a product with features 3 and 7 of this attribute, named Red and Blue, the
                // cell is Red and Blue joined by the separator. Feature ids that were not loaded
                // are dropped.
                wynik[kolumna] = WartosciDlaObiektow(produktyBazowe, produkt => (produkt.IdCechPRoduktu ?? new HashSet<long>())
                    .Where(x => cechy.TryGetValue(x, out var cecha) && cecha.AtrybutId == atrybutId)
                    .Select(x => cechy[x].Nazwa));
            }
            return wynik;
        }

        /// <summary> Kolumna na jednostkę: przelicznik jednostki produktu na jednostkę podstawową. </summary>
        public Dictionary<string, Dictionary<object, string>> PobierzJednostkiProduktow(List<object> produkty)
        {
            var produktyBazowe = produkty.Cast<ProduktBazowy>().ToList();
            var wynik = new Dictionary<string, Dictionary<object, string>>();
            foreach (var nazwa in produktyBazowe.Where(x => x.Jednostki != null).SelectMany(x => x.Jednostki).Select(x => x.Nazwa).Distinct())
            {
                // A null unit name becomes the empty-string column, while the filter below still
                // matches it by comparing null to null.
                wynik[nazwa ?? string.Empty] = WartosciDlaObiektow(produktyBazowe, produkt => (produkt.Jednostki ?? new List<JednostkaProduktu>())
                    .Where(x => x.Nazwa == nazwa)
                    .Select(x => x.Przelicznik.ToString(CultureInfo.InvariantCulture)));
            }
            return wynik;
        }

        /// <summary> Kolumna na magazyn (symbol): stan produktu w magazynie. </summary>
        public Dictionary<string, Dictionary<object, string>> PobierzStanyProduktow(List<object> produkty)
        {
            var produktyBazowe = produkty.Cast<ProduktBazowy>().ToList();
            var idProduktow = new HashSet<long>(produktyBazowe.Select(x => x.Id));
            // Every stock row is loaded and filtered in memory. The lookup yields an empty
            // sequence for products without stock, giving an empty cell.
            var stany = _daneDostep.Pobierz<StanNaMagazynie>()
                .Where(x => idProduktow.Contains(x.ProduktId))
                .ToLookup(x => x.ProduktId);

            var wynik = new Dictionary<string, Dictionary<object, string>>();
            // Every warehouse gets a column, even when none of the products has stock in it.
            foreach (var magazyn in _daneDostep.Pobierz<Magazyn>())
            {
                // Several stock rows for the same product and warehouse are all joined into the
                // cell.
                wynik[magazyn.Symbol] = WartosciDlaObiektow(produktyBazowe, produkt => stany[produkt.Id]
                    .Where(x => x.MagazynId == magazyn.Id)
                    .Select(x => x.Stan.ToString(CultureInfo.InvariantCulture)));
            }
            return wynik;
        }

        /// <summary> Kolumna na grupę kategorii klientów: nazwy kategorii klienta z tej grupy. </summary>
        public Dictionary<string, Dictionary<object, string>> PobierzKategorieKlientow(List<object> klienci)
        {
            var listaKlientow = klienci.Cast<Klient>().ToList();
            // Ids are cast to long to match the long values in klient.Kategorie.
            var kategorie = _daneDostep.Pobierz<KategoriaKlienta>().ToDictionary(x => (long)x.Id);

            var wynik = new Dictionary<string, Dictionary<object, string>>();
            // A null group is treated as an empty string here and in the filter below, so
            // ungrouped categories share one column.
            foreach (var grupa in kategorie.Values.Select(x => x.Grupa ?? string.Empty).Distinct())
            {
                wynik[grupa] = WartosciDlaObiektow(listaKlientow, klient => (klient.Kategorie ?? new long[0])
                    .Where(x => kategorie.TryGetValue(x, out var kategoria) && (kategoria.Grupa ?? string.Empty) == grupa)
                    .Select(x => kategorie[x].Nazwa));
            }
            return wynik;
        }

        /// <summary> Wartości kolumny dla kolejnych obiektów: wartości obiektu połączone separatorem wielu wartości. </summary>
        private Dictionary<object, string> WartosciDlaObiektow<T>(List<T> obiekty, System.Func<T, IEnumerable<string>> wartosciObiektu)
        {
            var kolumna = new Dictionary<object, string>();
            // Keys are the boxed indexes 0 to Count-1, in list order. An empty list gives an empty
            // column.
            for (int i = 0; i < obiekty.Count; i++)
            {
                kolumna.Add(i, string.Join(SeparatorWartosciMultiwartosci.ToString(), wartosciObiektu(obiekty[i])));
            }
            return kolumna;
        }
    }
}
