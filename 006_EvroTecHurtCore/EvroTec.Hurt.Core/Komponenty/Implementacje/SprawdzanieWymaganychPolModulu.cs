/*
 * Reports required module properties that hold no value. Sprawdz reflects over properties that
 * have WidoczneListaAdminAttribute and lack Niewymagane, and drops any whose name is in the
 * optional skip list. It keeps those visible for the module type and marked Edytowalne, then asks
 * CzyPropertaNieMaUstawionejWartosci whether each one is unset. Each unset property sends a "Brak
 * uzupełnionej wartości" message to a callback that either collects it or throws, and throwing
 * stops the check at the first one.
 */
using ServiceStack.Common.Extensions;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class SprawdzanieWymaganychPolModulu : ISprawdzanieWymaganychPolModulu
    {
        private bool JestWartosciaDomyslnaTypuWartosciowego(object wartosc)
        {
            // 0 jest wartością null, dzięki tej metodzie przyjmuję, że 0 to null podczas sprawdzania poprawności wartości pola
            return int.TryParse(wartosc.ToString(), out var wartoscJakoInt) && wartoscJakoInt == 0;
        }

        /// <summary>
        /// A collection counts as empty when First() yields null. A non-blank string also passes
        /// the IEnumerable test, but its first character is never null.
        /// </summary>
        private bool JestPustaKolekcja(object wartosc)
        {
            return wartosc is IEnumerable collection && collection.First() == null;
        }

        private bool NalezyPominacProperte(string[] nazwyPropertDoPominiecia, System.Reflection.PropertyInfo propertyInfo)
        {
            // A null or empty skip list excludes no property.
            if (nazwyPropertDoPominiecia == null || nazwyPropertDoPominiecia.Length == 0)
            {
                return false;
            }

            // Names are matched ignoring case, so "nazwa" skips a property named Nazwa.
            return nazwyPropertDoPominiecia.Any(x => propertyInfo.Name.Equals(x, StringComparison.InvariantCultureIgnoreCase));
        }

        private void Sprawdz(ModulStworzonyNaPodstawieZadania modul, string[] nazwyPropertDoPominiecia, Action<string> akcjaGdyNiepoprawnaWartosc)
        {
            if (modul == null)
            {
                throw new Exception("Błąd w komponencie SprawdzanieWymaganychPolModulu podczas sprawdzania wymaganych pól modułu. Przekazano null. Nie można wykonać sprawdzenia modułu, który jest nullem");
            }
            
            var typModulu = modul.GetType();
            var modulProperties = typModulu.GetProperties();
            
            var properties = modulProperties.Where(p => !p.IsDefined(typeof(Niewymagane)) 
                && p.IsDefined(typeof(WidoczneListaAdminAttribute)));

            foreach (var propertyInfo in properties)
            {
                if (!NalezyPominacProperte(nazwyPropertDoPominiecia, propertyInfo))
                {
                    // The filter above required this attribute. Non-editable properties are never
                    // reported, even when they are empty.
                    var atrybut = propertyInfo.GetCustomAttribute<WidoczneListaAdminAttribute>();
                
                    if (PropertyHelper.WidoczneDlaTypu(propertyInfo, typModulu) && atrybut.Edytowalne)
                    {
                        if (CzyPropertaNieMaUstawionejWartosci(propertyInfo, modul))
                        {
                            akcjaGdyNiepoprawnaWartosc.Invoke($"Brak uzupełnionej wartości: {PropertyHelper.PobierzFriendlyName(propertyInfo)}");
                        }
                    }
                }                
            }
        }

        private bool CzyPropertaNieMaUstawionejWartosci(System.Reflection.PropertyInfo propertyInfo, ModulStworzonyNaPodstawieZadania modul)
        {
            object wartosc = propertyInfo.GetValue(modul);
            
            // Null, empty and whitespace-only strings count as unset, and so does any object whose
            // ToString is blank.
            if (string.IsNullOrWhiteSpace(wartosc?.ToString()))
            {
                return true;
            }

            // Zero counts as unset only for non-nullable numeric types. An int property holding 0
            // is reported. An int? holding 0 is not, because it falls through to JestPustaKolekcja
            // and an int is not a collection.
            if (!propertyInfo.PropertyType.IsNullableType() && propertyInfo.PropertyType.IsNumeric() && JestWartosciaDomyslnaTypuWartosciowego(wartosc))
            {
                return true;
            }

            return JestPustaKolekcja(wartosc);
        }

        public List<string> SprawdzIZwrocListeBledow(ModulStworzonyNaPodstawieZadania modul, string[] nazwyPropertDoPominiecia = null)
        {
            var listaBledow = new List<string>();

            // Adding to a list never throws, so all unset properties are reported together in one
            // list.
            Sprawdz(modul, nazwyPropertDoPominiecia, blad => listaBledow.Add(blad));

            return listaBledow;
        }

        public void SprawdzIRzucWyjatek<TModul>(TModul modul, string[] nazwyPropertDoPominiecia = null, Func<string, Exception> delegatZwracajacyWyjatek = null)
                where TModul : ModulStworzonyNaPodstawieZadania
        {
            // Throwing from the callback leaves the loop, so only the first unset property is
            // reported.
            Sprawdz(modul, nazwyPropertDoPominiecia, blad => RzucWyjatek(blad, delegatZwracajacyWyjatek));
        }

        /// <summary>
        /// Without a factory a plain Exception carries the message; with one, the factory builds
        /// the exception that is thrown.
        /// </summary>
        private void RzucWyjatek(string blad, Func<string, Exception> delegatZwracajacyWyjatek = null)
        {
            if (delegatZwracajacyWyjatek == null)
            {
                throw new Exception(blad);
            }

            throw delegatZwracajacyWyjatek(blad);
        }
    }
}
