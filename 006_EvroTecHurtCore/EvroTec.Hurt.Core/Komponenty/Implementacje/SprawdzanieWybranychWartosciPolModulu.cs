/*
 * Checks that the values chosen in a module's properties still exist in their source dictionaries.
 * Sprawdz reflects over properties that carry both the TSlownik attribute and
 * WidoczneListaAdminAttribute. It skips properties not visible for the module type and values that
 * are null, blank or zero. Each remaining value is looked up in a dictionary from
 * IDictionaryProvider or, when the attribute has no type but a custom link, in one fetched from
 * that API route. Every property with missing values sends one message to a callback:
 * SprawdzIZwrocListeBledow collects all messages, while SprawdzIRzucWyjatek throws at the first
 * and leaves later properties unchecked.
 */
using AutoMapper;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Helpers.ExtensionMethods;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using EvroTec.Hurt.Model48.Dependency;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class SprawdzanieWybranychWartosciPolModulu : ISprawdzanieWybranychWartosciPolModulu
    {
        private readonly EvroTec.Hurt.Core.Contracts.Providers.IDictionaryProvider _dictionaryProvider;
        private readonly EvroTec.Hurt.Core.Contracts.Managers.IClientManager _clientManager;
        private readonly IConfigBLL _config;

        public SprawdzanieWybranychWartosciPolModulu(EvroTec.Hurt.Core.Contracts.Providers.IDictionaryProvider dictionaryProvider, EvroTec.Hurt.Core.Contracts.Managers.IClientManager clientManager, IConfigBLL config)
        {
            _dictionaryProvider = dictionaryProvider;
            _clientManager = clientManager;
            _config = config;
        }


        /// <summary>
        /// Types are compared by their PobierzOpisTypu description and everything else by ToString,
        /// because dictionary keys are matched as strings.
        /// </summary>
        private string ZamienObiektNaString(object obiekt)
        {
            if (obiekt is Type typ)
            {
                return typ.PobierzOpisTypu();
            }
            else
            {
                return obiekt.ToString();
            }
        }

        private void DodajBrakujacyElementGdyNieIstniejeWSlowniku(IEnumerable<object> kluczeSlownika, object element, ref List<object> brakujaceElementy)
        {
            string elementJakoString = ZamienObiektNaString(element);

            // Matching uses the string form and ignores case, so a key 5 matches the value "5" and
            // a key "abc" matches "ABC".
            if (!kluczeSlownika.Any(x => x.ToString().Equals(elementJakoString, StringComparison.InvariantCultureIgnoreCase)))
            {
                brakujaceElementy.Add(element);
            }
        }

        /// <summary>
        /// The missing list is shared through ref and only appended to, so the result reflects
        /// everything in it, not only this call's elements.
        /// </summary>
        private bool SprawdzCzySaBrakujaceElementy(object wartosc, Type typDanych, SlownikTyp typSlownika, ref List<object> brakujaceElementy)
        {
            var pobraneDane = _dictionaryProvider.GetDictionary(typDanych, typSlownika);
            var kluczeSlownika = pobraneDane.Keys;

            // Strings are IEnumerable of char, so they are excluded here and checked as one value
            // rather than character by character. Example: a value [1, 5] checked against keys {1,
            // 2} adds 5.
            if (!(wartosc is string) && wartosc is IEnumerable zestawWartosci)
            {
                foreach (object element in zestawWartosci)
                {
                    DodajBrakujacyElementGdyNieIstniejeWSlowniku(kluczeSlownika, element, ref brakujaceElementy);
                }
            }
            else
            {
                DodajBrakujacyElementGdyNieIstniejeWSlowniku(kluczeSlownika, wartosc, ref brakujaceElementy);
            }

            return brakujaceElementy.Any();
        }

        /// <summary>
        /// Only values whose string form parses as an int equal to 0 are skipped. A decimal 0.00
        /// prints as "0.00", does not parse as int, and is still checked.
        /// </summary>
        private bool JestWartosciaDomyslnaTypuWartosciowego(object wartosc)
        {
            // 0 jest wartością null, dzięki tej metodzie przyjmuję, że 0 to null podczas sprawdzania poprawności wartości pola
            return int.TryParse(wartosc.ToString(), out var wartoscJakoInt) && wartoscJakoInt == 0;
        }

        private void Sprawdz<TSlownik>(ModulStworzonyNaPodstawieZadania modul, Action<string> akcjaGdyNiepoprawnaWartosc)
                where TSlownik : PobieranieSlownika
        {
            if (modul == null)
            {
                throw new Exception("Błąd w komponencie SprawdzanieWybranychWartosciPolModulu podczas sprawdzania wymaganych pól modułu. Przekazano null. Nie można wykonać sprawdzenia modułu, który jest nullem");
            }

            // Properties are read from the runtime type, so attributes declared on a derived
            // module are found even when the argument is typed as the base class.
            var typModulu = modul.GetType();
            var modulProperties = typModulu.GetProperties();
            var properties = modulProperties.Where(p => 
                p.IsDefined(typeof(TSlownik)) 
                && p.IsDefined(typeof(WidoczneListaAdminAttribute)));

            foreach (var property in properties)
            {
                if (PropertyHelper.WidoczneDlaTypu(property, typModulu))
                {
                    // A fresh list for each property keeps every error message limited to that
                    // property's own values.
                    var brakujaceElementy = new List<object>();
                    var atrybut = property.GetCustomAttribute(typeof(TSlownik), true) as TSlownik;
                    object wartosc = property.GetValue(modul);

                    if (wartosc != null && !string.IsNullOrWhiteSpace(wartosc.ToString()) && !JestWartosciaDomyslnaTypuWartosciowego(wartosc))
                    {
                        // The custom link is used only when Typ is null; when both are set, the
                        // provider dictionary for Typ is used.
                        if (atrybut?.Typ == null && !string.IsNullOrEmpty(atrybut?.CustomowyLinkPobieraniaDanych))
                        {
                            if (CheckInvalidValueByApiRoute(wartosc, atrybut.CustomowyLinkPobieraniaDanych, ref brakujaceElementy))
                            {
                                akcjaGdyNiepoprawnaWartosc.Invoke(PobierzWiadomoscBledu(property, atrybut.TypSlownika, brakujaceElementy));
                            }
                            
                            // continue stops the API-route branch from falling through to the
                            // provider lookup, whose Typ would be null here.
                            continue;
                        }

                        if (SprawdzCzySaBrakujaceElementy(wartosc, atrybut.Typ, atrybut.TypSlownika, ref brakujaceElementy))
                        {
                            akcjaGdyNiepoprawnaWartosc.Invoke(PobierzWiadomoscBledu(property, atrybut.TypSlownika, brakujaceElementy));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only for looking pdo dictionaries provided via api routes
        /// </summary>        
        private bool CheckInvalidValueByApiRoute(object wartosc, string url, ref List<object> missingElements)
        {
            // The helper is resolved from the container on every call rather than injected, and
            // the dictionary is fetched from the route each time.
            var dictionaryHelper = Resolver.Resolve<IDictionaryHelper>();
            var dictionary = dictionaryHelper.GetDictionaryFromApiRoute(url);

            var typeOfValue = wartosc.GetType();
            // Arrays give their element type through GetElementType and generic lists through
            // their first type argument, so keys are converted to the element type rather than the
            // collection type.
            if (typeOfValue.IsArray || typeOfValue.IsList())
            {
                if (typeOfValue.IsGenericType)
                {
                    typeOfValue = typeOfValue.GetGenericArguments()[0];
                }
                else
                {
                    typeOfValue = typeOfValue.GetElementType();
                }
            };

            // Keys are converted with Convert.ChangeType, so matching is by typed equality and not
            // by string. Unlike the provider path, string keys match case-sensitively here.
            // Example: value int[] {3, 7} against keys "3" and "4", converted to 3 and 4, leaves 7
            // missing.
            var keys = dictionary.Select(x => Convert.ChangeType(x.Key, typeOfValue)).ToHashSet();            

            if (!(wartosc is string) && wartosc is IEnumerable collectionOfValue)
            {
                missingElements.AddRange(collectionOfValue.Cast<object>().Where(element => !keys.Contains(element)));
            }
            else
            {
                if(!keys.Contains(wartosc))
                {
                    missingElements.Add(wartosc);
                }
            }

            return missingElements.Any();
        }

        private string PobierzWiadomoscBledu(System.Reflection.PropertyInfo propertyInfo, SlownikTyp typSlownika, IEnumerable<object> brakujaceElementy)
        {
            // PobieranieDanychPoIds selects the wording about values no longer in the database;
            // every other dictionary type gets the general wording.
            var brakElementu = typSlownika == SlownikTyp.PobieranieDanychPoIds ? "których nie ma już w bazie" : "które już nie istnieją";

            // Missing values are joined with ", " using their ToString, so a Type appears by its
            // full name rather than its PobierzOpisTypu description.
            return $"{PropertyHelper.PobierzFriendlyName(propertyInfo)} posiada wybrane wartości, {brakElementu}. Te wartości to: {string.Join(", ", brakujaceElementy)}";
        }

        /// <summary>
        /// Without a factory a plain Exception is thrown; a supplied factory receives the message
        /// and decides the exception type.
        /// </summary>
        private void RzucWyjatek(string blad, Func<string, Exception> delegatZwracajacyWyjatek = null)
        {
            if (delegatZwracajacyWyjatek == null)
            {
                throw new Exception(blad);
            }

            throw delegatZwracajacyWyjatek(blad);
        }

        public List<string> SprawdzIZwrocListeBledow<TSlownik>(ModulStworzonyNaPodstawieZadania modul)
                where TSlownik : PobieranieSlownika
        {
            var listaBledow = new List<string>();

            // Adding to a list never throws from the callback, so every qualifying property is
            // checked and reported.
            Sprawdz<TSlownik>(modul, blad => listaBledow.Add(blad));

            return listaBledow;
        }

        public void SprawdzIRzucWyjatek<TModul, TSlownik>(TModul modul, Func<string, Exception> delegatZwracajacyWyjatek = null)
                where TModul : ModulStworzonyNaPodstawieZadania
                where TSlownik : PobieranieSlownika
        {
            Sprawdz<TSlownik>(modul, blad => RzucWyjatek(blad, delegatZwracajacyWyjatek));
        }
    }
}
