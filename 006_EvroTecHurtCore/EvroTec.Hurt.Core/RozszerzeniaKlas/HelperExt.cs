/*
 * Turns a sequence of objects into an array of ExpandoObject rows that hold only "Id" and the
 * requested property names. PobierzInstancje.Properties supplies the property metadata.
 * IDictionaryProvider supplies translation lists for dictionary fields, and a FastMember
 * TypeAccessor reads the values. Dictionary-field values are swapped for their matching
 * translation, enum and long values become strings, and nulls pass through unchanged.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy.Internal;
using FastMember;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Helpers.Refleksja;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.RozszerzeniaKlas
{
    public static class HelperExt
    {
        public static object[] PrzygotujDaneDlaDataTables<T>(this IEnumerable<T> elementy, IKlient aktualnyKlient,
            HashSet<string> kolumny = null)
        {
            // "Id" is always included, so even with kolumny null every row carries its Id.
            var polaDoPobrania = new HashSet<string> { "Id" };

            if (kolumny != null)
            {
                polaDoPobrania.UnionWith(kolumny);
            }

            var wynik = new List<object>();

            Dictionary<string, PropertyInfo> mapowaniePol = PobierzInstancje.Properties(typeof(T));
            // Filters on PropertyInfo.Name, not on the dictionary key; requested names that match
            // no property of T are silently ignored.
            mapowaniePol = mapowaniePol.Where(x => polaDoPobrania.Contains(x.Value.Name))
                .ToDictionary(x => x.Key, x => x.Value);

            var slownikPolDla_Value_TlumaczenieDlaKey =
                Resolver.Resolve<IDictionaryProvider>().GetDictionariesForDictionaryFields<T>(aktualnyKlient, mapowaniePol);

            TypeAccessor accessor = TypeAccessor.Create(typeof(T));

            foreach (var e in elementy)
            {
                IDictionary<string, object> expando = new ExpandoObject();

                foreach (KeyValuePair<string, PropertyInfo> it in mapowaniePol)
                {
                    // Unwraps Nullable<T>, so an int? or nullable enum property is classified by
                    // its underlying type in the checks below.
                    var typProwierczy = it.Value.PropertyType.IsNullableType()
                        ? System.Nullable.GetUnderlyingType(it.Value.PropertyType)
                        : it.Value.PropertyType;

                    var wartosc = accessor[e, it.Value.Name];

                    if (wartosc != null)
                    {
                        // Translation takes priority over the enum and long handling: a dictionary
                        // field is never stringified by those branches.
                        if (slownikPolDla_Value_TlumaczenieDlaKey.TryGetValue(it.Value.Name, out var lista))
                        {
                            // Keys are matched against the value by string form, so an int 3
                            // matches the key whose ToString() is "3".
                            wartosc = lista.FirstOrDefault(x => x.Key.ToString() == wartosc.ToString()).Value;
                        }
                        else if (typProwierczy.IsEnum)
                        {
                            // Enum ToString() yields the member name, not its number.
                            wartosc = wartosc.ToString();
                        }
                        else if (typProwierczy == typeof(long))
                        {
                            wartosc = wartosc.ToString();
                        }
                    }

                    // Null values are still added, so every row in the result has the same set of
                    // keys.
                    expando.Add(it.Value.Name, wartosc);
                }

                wynik.Add(expando);
            }

            var expandos = wynik.ToArray();

            return expandos;
        }
    }
}
