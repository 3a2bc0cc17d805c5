/*
 * Turns a text description of a set into a dictionary that maps each component key to its summed
 * quantity. PobierzSkladnikiZestawu splits the text into components and splits each component into
 * parts on the quantity separator. It hands the parts to ObsluzSkladnikZestawu, and every
 * component writes into the one dictionary created for that call. A single part counts as quantity
 * 1, two parts are resolved by ObsluzSkladnieZestawu according to the SkladniaZestawu value, and
 * anything longer is only logged. Repeated keys add to the quantity already stored instead of
 * replacing it.
 */
using log4net;
using ServiceStack.Common;
using ServiceStack.Common.Extensions;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Core.Komponenty.Selektory;
using EvroTec.Hurt.Model.Extensions;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class SkladnikiZestawu : ISkladnikiZestawu
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Dictionary<string, decimal> PobierzSkladnikiZestawu(string zestaw, SkladniaZestawu skladniaZestawu, char separatorIlosci = '*', char separatorSkladnikow = ';')
        {
            // Keys use the default case-sensitive comparer and are not trimmed, so "A", "a" and "
            // A" become three separate entries.
            var kluczeSkladnikowVsIlosciSkladnikow = new Dictionary<string, decimal>();
            // Empty input returns an empty dictionary at once, and the syntax argument is never
            // examined on this path.
            if (zestaw.IsNullOrEmpty())
            {
                return kluczeSkladnikowVsIlosciSkladnikow;
            }

            // RemoveEmptyEntries drops doubled or trailing separators, so "A;;B;" yields two
            // components. Example with IloscRazyProdukt: "2*A;A;3*B" gives A = 2 + 1 = 3 and B =
            // 3.
            var skladniki = RozdzielSeparatorem(zestaw, separatorSkladnikow);
            foreach (var skladnik in skladniki)
            {
                var elementySkladnikaZestawu = RozdzielSeparatorem(skladnik, separatorIlosci);
                ObsluzSkladnikZestawu(skladniaZestawu, elementySkladnikaZestawu, kluczeSkladnikowVsIlosciSkladnikow);
            }

            return kluczeSkladnikowVsIlosciSkladnikow;
        }

        private void ObsluzSkladnikZestawu(SkladniaZestawu skladniaZestawu, string[] elementySkladnikaZestawu, Dictionary<string, decimal> kluczeSkladnikowVsIlosciSkladnikow)
        {
            // A component made only of quantity separators, such as "*", splits to an empty array
            // and ends the whole parse with an exception, so entries already collected are never
            // returned.
            if (elementySkladnikaZestawu == null || elementySkladnikaZestawu.IsEmpty())
            {
                throw new Exception("Brak składników lub składniki są puste");
            }

            // A bare key with no quantity separator adds 1 to whatever quantity that key already
            // has.
            if (elementySkladnikaZestawu.Length == 1)
            {
                if (kluczeSkladnikowVsIlosciSkladnikow.TryGetValue(elementySkladnikaZestawu[0], out decimal aktualnaIlosc))
                {
                    kluczeSkladnikowVsIlosciSkladnikow[elementySkladnikaZestawu[0]] = aktualnaIlosc + 1;
                    return;
                }

                kluczeSkladnikowVsIlosciSkladnikow.Add(elementySkladnikaZestawu[0], 1);
                return;
            }

            if (elementySkladnikaZestawu.Length == 2)
            {
                ObsluzSkladnieZestawu(skladniaZestawu, elementySkladnikaZestawu, kluczeSkladnikowVsIlosciSkladnikow);
                return;
            }

            // A component with three or more parts, such as "2*A*B", is skipped with only a debug
            // log, and the caller gets no signal that it was ignored.
            log.Debug($"Nie udało się pobrać składników zestawu dla zestawu: {ServiceStack.Text.StringExtensions.ToCsv(elementySkladnikaZestawu)}");
        }

        private void ObsluzSkladnieZestawu(SkladniaZestawu skladniaZestawu, string[] elementySkladnikaZestawu, Dictionary<string, decimal> kluczeSkladnikowVsIlosciSkladnikow)
        {
            // The default branch throws before the parse flag is read, so an unspecified syntax
            // only fails once some component has exactly two parts.
            bool sparsowano;
            switch (skladniaZestawu)
            {
                case SkladniaZestawu.IloscRazyProdukt:
                    // The quantity passes through PodmienSeparator before decimal.TryParse, which
                    // uses the current culture. With ProduktRazyIlosc the same "2*A" would try to
                    // parse "A", fail, and be logged and skipped.
                    sparsowano = decimal.TryParse(elementySkladnikaZestawu[0].PodmienSeparator(), out var ilosc);
                    if (sparsowano)
                    {
                        if (kluczeSkladnikowVsIlosciSkladnikow.TryGetValue(elementySkladnikaZestawu[1], out var aktualnaIlosc))
                        {
                            kluczeSkladnikowVsIlosciSkladnikow[elementySkladnikaZestawu[1]] = aktualnaIlosc + ilosc;
                        }
                        else
                        {
                            kluczeSkladnikowVsIlosciSkladnikow.Add(elementySkladnikaZestawu[1], ilosc);
                        }
                    }
                    break;

                case SkladniaZestawu.ProduktRazyIlosc:
                    sparsowano = decimal.TryParse(elementySkladnikaZestawu[1].PodmienSeparator(), out var ilosc1);
                    if (sparsowano)
                    {
                        if (kluczeSkladnikowVsIlosciSkladnikow.TryGetValue(elementySkladnikaZestawu[0], out var aktualnaIlosc))
                        {
                            kluczeSkladnikowVsIlosciSkladnikow[elementySkladnikaZestawu[0]] = aktualnaIlosc + ilosc1;
                        }
                        else
                        {
                            kluczeSkladnikowVsIlosciSkladnikow.Add(elementySkladnikaZestawu[0], ilosc1);
                        }
                    }
                    break;

                default:
                    throw new Exception("Nie określono składni zestawu.");
            }

            // A failed parse leaves the dictionary unchanged, and processing continues with the
            // next component.
            if (!sparsowano)
            {
                log.Debug($"Nie udało się pobrać składników zestawu dla zestawu: {ServiceStack.Text.StringExtensions.ToCsv(elementySkladnikaZestawu)}");
            }
        }

        private string[] RozdzielSeparatorem(string doRozdzielenia, char separator)
        {
            // Empty pieces are removed here for both levels of splitting, components and quantity
            // parts alike.
            return doRozdzielenia.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
