/*
 * Converts a raw value, either import text or an existing object, into an instance of a target
 * property type. KonwertujWartosc first turns non-string input into culture-independent text
 * through NaTekst, joining enumerables with the separator. It then asks TypElementuKolekcji
 * whether the target is an array, List or HashSet. A scalar target is parsed once by
 * KonwertujTekst; a collection target is split and each piece parsed before the typed collection
 * is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ServiceStack.Text;

namespace EvroTec.Hurt.Model.Helpers
{
    public static class Konwertery
    {
        /// <summary>
        /// Wartość (tekst z pliku importu albo wartość pola obiektu) jako wartość typu pola. Kolekcje (tablice, List, HashSet)
        /// zapisane są jako tekst z elementami rozdzielonymi separatorem; typy złożone jako JSV.
        /// </summary>
        public static object KonwertujWartosc(object wartosc, Type typDocelowy, char separator)
        {
            if (wartosc == null)
            {
                return null;
            }

            if (!(wartosc is string tekst))
            {
                // A value already of the target type is returned unchanged. Enumerables are
                // excluded, so a List given for a List target is still rebuilt through text as a
                // new instance.
                if (typDocelowy.IsInstanceOfType(wartosc) && !(wartosc is IEnumerable))
                {
                    return wartosc;
                }

                // Example: int[] {1, 2} with separator ';' becomes "1;2", and decimal 2.5 becomes
                // "2.5" whatever the current culture.
                tekst = wartosc is IEnumerable kolekcja
                    ? string.Join(separator.ToString(), kolekcja.Cast<object>().Select(NaTekst))
                    : NaTekst(wartosc);
            }

            var typElementu = TypElementuKolekcji(typDocelowy);
            if (typElementu == null)
            {
                return KonwertujTekst(tekst, typDocelowy);
            }

            // Empty pieces are dropped, so "a;;b" yields two elements, and empty text yields an
            // empty collection rather than null.
            var elementy = tekst.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => KonwertujTekst(x.Trim(), typElementu))
                .ToArray();
            // Parsed elements are typed object; copying them into a typed array lets List<T> or
            // HashSet<T> be built from its IEnumerable<T> constructor. A HashSet target collapses
            // duplicates.
            var tablica = Array.CreateInstance(typElementu, elementy.Length);
            Array.Copy(elementy, tablica, elementy.Length);
            return typDocelowy.IsArray ? tablica : Activator.CreateInstance(typDocelowy, tablica);
        }

        private static object KonwertujTekst(string tekst, Type typ)
        {
            var typBazowy = Nullable.GetUnderlyingType(typ);
            // Blank text gives null for nullable and reference types and the default for other
            // value types, for example 0 for int and false for bool.
            if (string.IsNullOrWhiteSpace(tekst) && typ != typeof(string))
            {
                return typBazowy != null || !typ.IsValueType ? null : Activator.CreateInstance(typ);
            }

            typ = typBazowy ?? typ;
            if (typ == typeof(string))
            {
                return tekst;
            }
            if (typ.IsEnum)
            {
                return Enum.Parse(typ, tekst.Trim(), true);
            }
            if (typ == typeof(bool))
            {
                // Accepts "1" and "0" as well as true/false in any letter case; any other text
                // makes bool.Parse throw.
                return tekst.Trim() == "1" || (tekst.Trim() != "0" && bool.Parse(tekst.Trim()));
            }
            if (typ == typeof(Guid))
            {
                return Guid.Parse(tekst.Trim());
            }
            if (typ == typeof(DateTime))
            {
                return DateTime.Parse(tekst.Trim(), CultureInfo.InvariantCulture);
            }
            if (typeof(IConvertible).IsAssignableFrom(typ))
            {
                // Commas become dots before invariant parsing, so "1,5" reads as 1.5.
                return Convert.ChangeType(tekst.Trim().Replace(',', '.'), typ, CultureInfo.InvariantCulture);
            }
            // Types with no case above are read from ServiceStack JSV text.
            return TypeSerializer.DeserializeFromString(tekst, typ);
        }

        /// <summary> Typ elementu tablicy, List&lt;T&gt;, HashSet&lt;T&gt;; null dla innych typów. </summary>
        private static Type TypElementuKolekcji(Type typ)
        {
            if (typ.IsArray)
            {
                return typ.GetElementType();
            }
            if (typ.IsGenericType && (typ.GetGenericTypeDefinition() == typeof(List<>) || typ.GetGenericTypeDefinition() == typeof(HashSet<>)))
            {
                return typ.GetGenericArguments()[0];
            }
            return null;
        }

        private static string NaTekst(object wartosc)
        {
            return wartosc is IFormattable formatowalna ? formatowalna.ToString(null, CultureInfo.InvariantCulture) : wartosc?.ToString();
        }
    }
}
