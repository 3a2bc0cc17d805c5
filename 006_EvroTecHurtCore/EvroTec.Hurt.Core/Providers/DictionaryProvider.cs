/*
 * Builds key-to-display-name dictionaries from a type, choosing the source by SlownikTyp: a
 * dictionary class instance, enum member names, all rows of the type's table, or the type's public
 * properties. Only results from a dictionary class are cached, under "Slownik_" plus the type's
 * full name, and RemoveCachedDictionariesForType clears entries by that same prefix. Filter
 * narrows any dictionary by allowed keys, display text and excluded keys, and GetDictionary
 * applies it when a key filter is given. The document, subaccount and form-field dictionary
 * methods always throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Słowniki wartości pól (klucz - wartość zapisywana w polu, wartość - nazwa pokazywana) według typu słownika z atrybutu
    /// PobieranieSlownika: klasa słownika (SlownikBazowy, zapamiętywana w ICacheBll do RemoveCachedDictionariesForType),
    /// enum, obiekty z bazy (klucz Id) albo pola typu.
    /// </summary>
    public class DictionaryProvider : IDictionaryProvider
    {
        /// <summary>
        /// Both the cache read/write in GetDictionary and the removal by prefix build keys from
        /// this constant, so the two stay in step.
        /// </summary>
        private const string PrefiksKlucza = "Slownik_";

        /// <summary>
        /// Resolved once by reflection: the Pobierz overload whose first parameter is IKlient. If
        /// no overload or more than one matches, Single throws during type initialisation, and
        /// every use of the class then fails.
        /// </summary>
        private static readonly MethodInfo PobierzZBazy = typeof(IDaneDostep).GetMethods()
            .Single(x => x.Name == nameof(IDaneDostep.Pobierz) && x.GetParameters()[0].ParameterType == typeof(IKlient));

        private readonly IDaneDostep daneDostep;
        /// <summary>
        /// Cache that holds only dictionary-class results.
        /// </summary>
        private readonly ICacheBll cache;

        public DictionaryProvider(IDaneDostep daneDostep, ICacheBll cache)
        {
            this.daneDostep = daneDostep;
            this.cache = cache;
        }

        /// <summary>
        /// Each case produces a complete dictionary. The optional key filter is applied afterwards,
        /// in one place.
        /// </summary>
        public Dictionary<string, string> GetDictionary(Type objectType, SlownikTyp dictionaryType, List<string> keyFilter = null, IKlient client = null)
        {
            Dictionary<string, string> slownik;
            switch (dictionaryType)
            {
                case SlownikTyp.ZKlasySlownika:
                    // The factory runs only when the cache lacks the key. The created object must
                    // be a SlownikBazowy, or the cast throws InvalidCastException.
                    slownik = cache.PobierzObiekt(() => ((SlownikBazowy)objectType.GenerateClassObjectWithDI()).GetDictionary(), PrefiksKlucza + objectType.FullName);
                    break;
                case SlownikTyp.ZEnuma:
                    // Keys are enum member names and values are their FriendlyName, or the name
                    // itself when the attribute is absent; for example, a member Aktywny without
                    // the attribute gives "Aktywny" -> "Aktywny". Enum.GetNames throws
                    // ArgumentException if objectType is not an enum. This result is rebuilt on
                    // every call.
                    slownik = Enum.GetNames(objectType).ToDictionary(x => x,
                        x => objectType.GetField(x).GetCustomAttribute<FriendlyNameAttribute>()?.FriendlyName ?? x);
                    break;
                case SlownikTyp.PobieranieDanychPoIds:
                    // Not cached, so the whole table is read on every call.
                    slownik = ObiektyZBazy(objectType);
                    break;
                case SlownikTyp.PolaObiektu:
                    // Public instance properties, inherited ones included, map from property name
                    // to the friendly name given by PropertyHelper.
                    slownik = objectType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .ToDictionary(x => x.Name, PropertyHelper.PobierzFriendlyName);
                    break;
                default:
                    // Any other SlownikTyp ends here. objectType may be null, which is why the
                    // message uses ?.
                    throw new NotSupportedException($"Słownik {dictionaryType} nie jest budowany z typu ({objectType?.FullName}) - pobiera go IDictionaryHelper z trasy API.");
            }

            // With a null keyFilter the built dictionary is returned unfiltered, and no value
            // filter is applied on this path.
            return keyFilter == null ? slownik : Filter(slownik, keyFilter, null);
        }

        /// <summary> Pozycje, których klucz jest w keyFilter (null - wszystkie), a nazwa zawiera valueFilter, bez kluczy z excludeKeyFilter. </summary>
        public Dictionary<string, string> Filter(Dictionary<string, string> dictionary, List<string> keyFilter, string valueFilter, List<string> excludeKeyFilter = null)
        {
            // The three conditions combine with AND. For example, given
            // {"1":"Red","2":"Green","3":null}, a null keyFilter, valueFilter "re" and excluded
            // ["2"]: key 1 passes, key 2 matches "re" but is excluded, and key 3's null value
            // becomes "" and fails. The result is {"1":"Red"}. Matching is case-insensitive. An
            // empty, non-null keyFilter yields an empty dictionary.
            return dictionary
                .Where(x => keyFilter == null || keyFilter.Contains(x.Key))
                .Where(x => string.IsNullOrEmpty(valueFilter) || (x.Value ?? "").IndexOf(valueFilter, StringComparison.InvariantCultureIgnoreCase) >= 0)
                .Where(x => excludeKeyFilter == null || !excludeKeyFilter.Contains(x.Key))
                .ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Removes every cache key that starts with the prefix plus the type's full name. A type
        /// whose full name begins another's (X.Foo and X.FooBar) therefore clears both.
        /// </summary>
        public void RemoveCachedDictionariesForType(HashSet<Type> types)
        {
            foreach (var typ in types)
            {
                cache.UsunGdzieKluczRozpoczynaSieOd(PrefiksKlucza + typ.FullName);
            }
        }

        /// <summary>
        /// Always throws, whatever the arguments.
        /// </summary>
        public Dictionary<string, string> GetDocumentsDictionary(IKlient client, int? daysAge = null, string types = null, string statuses = null)
        {
            throw new NotSupportedException("Słownik dokumentów klienta należy do strony platformy, której nie ma w tym wydaniu.");
        }

        /// <summary>
        /// Always throws, whatever the arguments.
        /// </summary>
        public Dictionary<long, string> GetDictionaryAllowedParentClientsForSubaccount(Klient subkonto, IKlient klientAktualnieZalogowany)
        {
            throw new NotSupportedException("Słownik kont nadrzędnych subkonta należy do strony platformy, której nie ma w tym wydaniu.");
        }

        /// <summary>
        /// Always throws, whatever the arguments.
        /// </summary>
        public Dictionary<string, List<KeyValuePair<string, string>>> GetDictionariesForDictionaryFields<T>(IKlient aktualnyKlient, Dictionary<string, PropertyInfo> properties = null)
        {
            throw new NotSupportedException("Słowniki pól formularzy admina należą do strony platformy, której nie ma w tym wydaniu.");
        }

        /// <summary> Wiersze tabeli typu: klucz Id, nazwa z pola Nazwa (albo Name), a gdy go nie ma - tekst obiektu. </summary>
        private Dictionary<string, string> ObiektyZBazy(Type typ)
        {
            // The type must have an Id property. Otherwise id is null and the GetValue call below
            // throws.
            var id = typ.GetProperty("Id");
            // Nazwa takes precedence over Name when the type has both.
            var nazwa = typ.GetProperty("Nazwa") ?? typ.GetProperty("Name");
            var wynik = new Dictionary<string, string>();
            // Calls the IKlient-first Pobierz overload closed over this type, with four null
            // arguments. The overload must therefore take exactly four parameters, or Invoke
            // throws.
            foreach (var obiekt in (IEnumerable)PobierzZBazy.MakeGenericMethod(typ).Invoke(daneDostep, new object[] { null, null, null, null }))
            {
                // Indexer assignment lets a repeated Id string overwrite the earlier entry, so the
                // last one wins. For example, a row with Id 7 and Nazwa "Magazyn" gives "7" ->
                // "Magazyn", and a null name becomes an empty string.
                wynik[Convert.ToString(id.GetValue(obiekt))] = nazwa != null ? Convert.ToString(nazwa.GetValue(obiekt)) : obiekt.ToString();
            }
            return wynik;
        }
    }
}
