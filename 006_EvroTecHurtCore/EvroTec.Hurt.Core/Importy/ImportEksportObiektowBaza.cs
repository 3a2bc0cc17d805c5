#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Importy.Model;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.DaneObiektuAdmina;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Helpers.Refleksja;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model48.Dependency;

#endregion

namespace EvroTec.Hurt.Core.Importy
{
    public class ImportEksportObiektowBaza
    {
        /// <summary>
        /// Property name that marks the key column; PobierzNaglowek compares the resolved header
        /// against it, ignoring case.
        /// </summary>
        protected const string NazwaKolumnyZKluczem = "Id";
        protected readonly IDaneDostep _daneDostep;
        protected readonly IConfigBLL _configBLL;
        /// <summary>
        /// Stays -1 until PobierzNaglowek resolves a header to the key column, then holds that
        /// column's index; as instance state it keeps the index from the most recent such match.
        /// </summary>
        protected int _numerKolumnyZIdentyfikatorem = -1;

        /// <summary>
        /// Joins the group values of one field into a single text in
        /// PrzeksztalcNaSlownikDlaObiektu, and is handed to Konwertery when converting values for
        /// properties.
        /// </summary>
        protected char SeparatorWartosciMultiwartosci = ';';

        /// <summary>
        /// NazwaPola is a run of characters without brackets, followed by zero or more "[Grupa]"
        /// parts. "Cena[Netto]" gives Cena and Netto, and "Nazwa" gives an empty group. With
        /// "Cena[A][B]" the Grupa value is the last capture, B.
        /// </summary>
        protected string regexDoWyciaganiaNaglowkow = @"(?<NazwaPola>[^\[\]]{1,})(\[(?<Grupa>[^\[\]]{0,})\]){0,}";

        /// <summary>
        /// After-save delegates: type → field name → delegate with description; filled by
        /// DodajDelegateImportuPoZapisie and run by UruchomCustomowaMetodeImportuPoZapisie.
        /// </summary>
        private Dictionary<Type, Dictionary<string, DelegataOrazJejOpis>> delegaty =
            new Dictionary<Type, Dictionary<string, DelegataOrazJejOpis>>();

        /// <summary>
        /// Export delegates, same shape; their descriptions are always empty.
        /// </summary>
        private Dictionary<Type, Dictionary<string, DelegataOrazJejOpis>> delegatyDlaExportu =
            new Dictionary<Type, Dictionary<string, DelegataOrazJejOpis>>();

        /// <summary>
        /// Before-save delegates; the enumeration order of a type's fields here becomes the 1-based
        /// run order used in UzupelnijPolaStandardowaMetoda.
        /// </summary>
        private Dictionary<Type, Dictionary<string, DelegataOrazJejOpis>> delegatyDlaPolaPrzedZapisem =
            new Dictionary<Type, Dictionary<string, DelegataOrazJejOpis>>();

        /// <summary>
        /// Delegate kind → type → field → 1-based position; when this is null or lacks the kind,
        /// PobierzPolaZCustomowymiAkcjami builds the map from the registries.
        /// </summary>
        private Dictionary<TypyDelegatImportuEksportu, Dictionary<Type, Dictionary<string, int>>>
            _polaZCustomowymiImporteramiPoAktualizacji;

        public ImportEksportObiektowBaza(IDaneDostep daneDostep, IConfigBLL configBLL)
        {
            _daneDostep = daneDostep;
            _configBLL = configBLL;
        }

        /// <remarks>To nie wzorzec konstruktorów ale do połatania, co prawda trwale</remarks>
        public ImportEksportObiektowBaza()
        {
            // Takes both dependencies from the Resolver service locator instead of receiving them
            // as arguments.
            _daneDostep = Resolver.Resolve<IDaneDostep>();
            _configBLL = Resolver.Resolve<IConfigBLL>();
        }

        /// <summary>
        /// The function is later called with (file values, header set, helper) in that order and
        /// must return WynikImportu, so its type parameters must match those argument types or
        /// DynamicInvoke fails. The inner dictionary for a type is created on first registration.
        /// </summary>
        public void DodajDelegateImportuPoZapisie<TInT1, TInT2, TInT3, TOutputType>(
            Func<TInT1, TInT2, TInT3, TOutputType> func,
            string opis, string wartosc, Type typ)
        {
            if (!delegaty.TryGetValue(typ, out var wartosciOrazTypeSlownik))
            {
                wartosciOrazTypeSlownik = new Dictionary<string, DelegataOrazJejOpis>();
                delegaty.Add(typ, wartosciOrazTypeSlownik);
            }

            try
            {
                // Dictionary.Add throws for a field already registered for this type; the rethrown
                // exception carries only the original message, not the original exception.
                wartosciOrazTypeSlownik.Add(wartosc, new DelegataOrazJejOpis(opis, func));
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Błąd dodawanie delegaty po zapisie dla pola: " + wartosc + ". Komunikat błędu: " + ex.Message);
            }
        }

        /// <summary>
        /// The function is called with (object, message list, current client, cell text) and its
        /// result is cast to bool, so it must return bool.
        /// </summary>
        protected void DodajDelegateImportuPrzedZapisem<TElement, TKomunikaty, TKlient, TWartoscDlaPola, TWynik>(
            Func<TElement, TKomunikaty, TKlient, TWartoscDlaPola, TWynik> uzupelnijPolaObiektu,
            string opis, string pole, Type typ)
        {
            if (!delegatyDlaPolaPrzedZapisem.TryGetValue(typ, out var wartosciOrazTypeSlownik))
            {
                wartosciOrazTypeSlownik = new Dictionary<string, DelegataOrazJejOpis>();
                delegatyDlaPolaPrzedZapisem.Add(typ, wartosciOrazTypeSlownik);
            }

            try
            {
                wartosciOrazTypeSlownik.Add(pole, new DelegataOrazJejOpis(opis, uzupelnijPolaObiektu));
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd dodawanie delegaty przed zapisem dla pola: " + pole +
                                    ". Komunikat błędu: " + ex.Message);
            }
        }

        /// <summary>
        /// The function receives the list of objects and its result is cast to field → object →
        /// text; no description is stored.
        /// </summary>
        protected void DodajDelegateExportu<TElementy, TWynik>(Func<TElementy, TWynik> metodaEksportu, string pole,
            Type typ)
        {
            if (!delegatyDlaExportu.TryGetValue(typ, out var wartosciOrazTypeSlownik))
            {
                wartosciOrazTypeSlownik = new Dictionary<string, DelegataOrazJejOpis>();
                delegatyDlaExportu.Add(typ, wartosciOrazTypeSlownik);
            }

            try
            {
                wartosciOrazTypeSlownik.Add(pole, new DelegataOrazJejOpis(string.Empty, metodaEksportu));
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd dodawanie delegaty przed zapisem dla pola: " + pole +
                                    ". Komunikat błędu: " + ex.Message);
            }
        }

        private Dictionary<Type, Dictionary<string, DelegataOrazJejOpis>> PobierzOdpowiednieDelegaty(
            AkcjaMigracjiDanych akcja, bool delegatyPoZapisie = true)
        {
            // Export takes priority, so the flag is ignored for export.
            if (akcja == AkcjaMigracjiDanych.Eksport)
            {
                return delegatyDlaExportu;
            }

            // For import, true selects after-save delegates and false selects before-save
            // delegates.
            if (!delegatyPoZapisie)
            {
                return delegatyDlaPolaPrzedZapisem;
            }

            return delegaty;
        }

        /// <summary>
        /// Makes the same choice as PobierzOdpowiednieDelegaty, but returns the enum kind that keys
        /// the position map.
        /// </summary>
        private TypyDelegatImportuEksportu PobierzTypDelegat(AkcjaMigracjiDanych akcja, bool delegatyPoZapisie)
        {
            if (akcja == AkcjaMigracjiDanych.Eksport)
            {
                return TypyDelegatImportuEksportu.Eksport;
            }

            return !delegatyPoZapisie ? TypyDelegatImportuEksportu.PrzedZapisem : TypyDelegatImportuEksportu.PoZapisie;
        }

        /// <summary>
        /// Numbers the fields of each registered type in enumeration order and returns the map for
        /// typ. For example, before-save fields A then B give {A:1, B:2}.
        /// </summary>
        public Dictionary<string, int> PobierzPolaZCustomowymiAkcjami(AkcjaMigracjiDanych akcja, Type typ,
            bool delegatyPoZapisie = true)
        {
            TypyDelegatImportuEksportu typDelegaty = PobierzTypDelegat(akcja, delegatyPoZapisie);
            if (_polaZCustomowymiImporteramiPoAktualizacji == null ||
                !_polaZCustomowymiImporteramiPoAktualizacji.TryGetValue(typDelegaty, out var polaZCustomowymiSlowniki))
            {
                polaZCustomowymiSlowniki = new Dictionary<Type, Dictionary<string, int>>();
                foreach (var obiektOrazPolaOraztrzcinaj in PobierzOdpowiednieDelegaty(akcja, delegatyPoZapisie))
                {
                    polaZCustomowymiSlowniki.Add(obiektOrazPolaOraztrzcinaj.Key, new Dictionary<string, int>());
                    foreach (var poleOrazDelegate in obiektOrazPolaOraztrzcinaj.Value)
                    {
                        // The count is read before the add, so the first field gets 1, the second
                        // 2, and so on.
                        var licznik = polaZCustomowymiSlowniki[obiektOrazPolaOraztrzcinaj.Key].Count;
                        polaZCustomowymiSlowniki[obiektOrazPolaOraztrzcinaj.Key]
                            .Add(poleOrazDelegate.Key, licznik + 1);
                    }
                }
            }

            // A type with no delegates of this kind yields a fresh empty map, which is not stored.
            if (!polaZCustomowymiSlowniki.TryGetValue(typ, out var wynik))
            {
                wynik = new Dictionary<string, int>();
            }

            return wynik;
        }

        /// <summary>
        /// Throws if no after-save delegate exists for the type and field. Exceptions from the
        /// delegate come out of DynamicInvoke wrapped in TargetInvocationException and are not
        /// caught here.
        /// </summary>
        public WynikImportu UruchomCustomowaMetodeImportuPoZapisie(Type typ, string pole,
            Dictionary<object, Dictionary<string, string>> wartosciZPliku, IEvrotecHelper evrotecHelper,
            HashSet<string> naglowki)
        {
            if (!delegaty.TryGetValue(typ, out var wartosciOrazTypeSlownik) ||
                !wartosciOrazTypeSlownik.TryGetValue(pole, out var delegatOrazCzyPomijac))
            {
                throw new Exception($"Brak customowej metody importu po zapisie dla pola: " + pole +
                                    " z obiektu: " + typ.Name);
            }

            var wynik = (WynikImportu) delegatOrazCzyPomijac.Delegata.DynamicInvoke(wartosciZPliku, naglowki,
                evrotecHelper);

            return wynik;
        }

        /// <summary>
        /// Returns the delegate's answer to whether the object must be saved. Any exception during
        /// the call sets pomijajObiekt and adds an error message instead of propagating, while a
        /// missing registration still throws.
        /// </summary>
        public bool UruchomCustomowaMetodeMigracjiPrzedZapisemDoBazy(Type typ, string pole, object obiekt,
            string wartosc, List<Komunikat> info, IKlient aktualnyKlient, out bool pomijajObiekt)
        {
            pomijajObiekt = false;
            if (!delegatyDlaPolaPrzedZapisem.TryGetValue(typ, out var wartosciOrazTypeSlownik) ||
                !wartosciOrazTypeSlownik.TryGetValue(pole, out var delegatOrazCzyPomijac))
            {
                throw new Exception($"Brak customowej metody importu przed zapisem dla pola: " + pole +
                                    " z obiektu: " + typ.Name);
            }

            var uzupelnijCustomowePolaPrzedZapisem = false;
            try
            {
                uzupelnijCustomowePolaPrzedZapisem =
                    (bool) delegatOrazCzyPomijac.Delegata.DynamicInvoke(obiekt, info, aktualnyKlient, wartosc);
            }
            catch (Exception ex)
            {
                pomijajObiekt = true;
                // DynamicInvoke wraps the delegate's own exception, so its message is read from
                // InnerException.
                info.Add(new Komunikat("Problem ustawienia wartości: " + wartosc + ". Błąd: " + ex.InnerException.Message,
                    KomunikatRodzaj.Blad, KomunikatAutor.Import));
            }

            return uzupelnijCustomowePolaPrzedZapisem;
        }

        /// <summary>
        /// Passes a copy of the list as the delegate's single argument and returns its field →
        /// object → text result unchanged.
        /// </summary>
        public Dictionary<string, Dictionary<object, string>> UruchomCustomowaMetodeEksportu(Type typ, string pole,
            List<object> obiekty)
        {
            if (!delegatyDlaExportu.TryGetValue(typ, out var wartosciOrazTypeSlownik) ||
                !wartosciOrazTypeSlownik.TryGetValue(pole, out var delegatOrazCzyPomijac))
            {
                throw new Exception($"Brak customowej metody eksportu dla pola: " + pole +
                                    " z obiektu: " + typ.Name);
            }

            var obiektyDoPrzetworzenia = obiekty.ToList();

            var customowyWynik =
                (Dictionary<string, Dictionary<object, string>>) delegatOrazCzyPomijac.Delegata.DynamicInvoke(
                    obiektyDoPrzetworzenia);

            return customowyWynik;
        }

        public Dictionary<object, object> UzupelnijPodstawoweDaneNaObiekcie(Type typ, IEvrotecHelper evrotecHelper,
            bool dodajNowe, IDictionary<string, Dictionary<object, Dictionary<string, string>>> slownikPolZPliku,
            Dictionary<object, object> obiektyZBazy, List<Komunikat> informacje)
        {
            return UzupelnijPolaStandardowaMetoda(typ, evrotecHelper, dodajNowe, slownikPolZPliku, obiektyZBazy,
                informacje);
        }

        /// <summary>
        /// Splits property names into true (the field has a custom delegate for the action) and
        /// false. Because delegatyPoZapisie defaults to true here, for import this checks
        /// after-save delegates. When the type has none, every name goes under false and the true
        /// key is absent.
        /// </summary>
        public Dictionary<bool, HashSet<string>> ZbudujSlownikPropertyZPodzielem(IList<PoleObiektu_Opis> polaObiektu,
            Type typ, AkcjaMigracjiDanych akcja)
        {
            var wynik = new Dictionary<bool, HashSet<string>>();
            var kolejnoscPol = new Dictionary<string, int>();
            var polaZCustomowymiMetodami = PobierzPolaZCustomowymiAkcjami(akcja, typ);
            if (!polaZCustomowymiMetodami.Any())
            {
                return new Dictionary<bool, HashSet<string>>
                {
                    {false, polaObiektu.Select(x => x.NazwaPola).ToHashSet()}
                };
            }

            foreach (var pole in polaObiektu)
            {
                // The match is by property name or any translated display name, ignoring case.
                // With no match, FirstOrDefault returns a pair with a null key, which yields
                // false.
                var czyPole = polaZCustomowymiMetodami.FirstOrDefault(x =>
                    (pole.NazwaPola ?? "").Equals(x.Key, StringComparison.InvariantCultureIgnoreCase) ||
                    (pole.NazwaPola ?? "").Equals(x.Key, StringComparison.InvariantCultureIgnoreCase) ||
                    (pole.NazwaWyswietlanaPrzetlumaczonaNaInneJezyki ?? new Dictionary<int, string>())
                    .Any(z => z.Value.Equals(x.Key, StringComparison.InvariantCultureIgnoreCase)));
                var slownikKlucz = !string.IsNullOrEmpty(czyPole.Key);
                if (!wynik.TryGetValue(slownikKlucz, out var polaHash))
                {
                    polaHash = new HashSet<string>();
                    wynik.Add(slownikKlucz, polaHash);
                }

                polaHash.Add(pole.NazwaPola);
                if (slownikKlucz)
                {
                    // Only fields under true get a position, which is exactly the set that the
                    // OrderBy below sorts.
                    kolejnoscPol[pole.NazwaPola] = czyPole.Value;
                }
            }

            if (wynik.TryGetValue(true, out var hash))
            {
                // Rebuilds the true set in delegate registration order, so callers enumerate
                // custom fields in the order they were registered.
                wynik[true] = hash.OrderBy(x => kolejnoscPol[x]).ToHashSet();
            }

            return wynik;
        }

        /// <summary>
        /// Resolves header text to a property name by display name, property name or any
        /// translation, ignoring case. It returns null when nothing matches.
        /// </summary>
        protected string PoprawnyNaglowek(string nazwaNaglowka, IList<PoleObiektu_Opis> polaObiektu)
        {
            var poprawnyNaglowek = polaObiektu.FirstOrDefault(x =>
                    (x.NazwaWyswietlana != null && x.NazwaWyswietlana.Equals(nazwaNaglowka,
                        StringComparison.InvariantCultureIgnoreCase)) ||
                    x.NazwaPola.Equals(nazwaNaglowka, StringComparison.InvariantCultureIgnoreCase)
                    || (x.NazwaWyswietlanaPrzetlumaczonaNaInneJezyki != null && x
                        .NazwaWyswietlanaPrzetlumaczonaNaInneJezyki.Any(z => z.Value.Equals(nazwaNaglowka,
                            StringComparison.InvariantCultureIgnoreCase)))
            )?.NazwaPola;
            return poprawnyNaglowek;
        }

        /// <summary>
        /// Returns object key → object for objects that changed or that a before-save delegate
        /// asked to save. Objects with no changes are left out. Keys missing from obiektyZBazy are
        /// skipped unless dodajNowe is set.
        /// </summary>
        protected Dictionary<object, object> UzupelnijPolaStandardowaMetoda(Type typ, IEvrotecHelper evrotecHelper,
            bool dodajNowe,
            IDictionary<string, Dictionary<object, Dictionary<string, string>>> slownikPolZPliku,
            Dictionary<object, object> obiektyZBazy, List<Komunikat> informacje)
        {
            var polaZCustomowymiImporteramiPoCzyPolaSaAktualizowane =
                PobierzPolaZCustomowymiAkcjami(AkcjaMigracjiDanych.Import, typ, false);
            var refleksjaTypu = PobierzInstancje.PobierzRefleksja(typ);
            var miejscaZadeklarowaneWObiekcieDocelowym = PobierzInstancje.Properties(typ)
                .ToDictionary(x => x.Key, x => x.Value.PropertyType);
            var odpowiedniObiekt = new Dictionary<object, object>();
            var wartosciSlownikuZPliku = PrzeksztalcNaSlownikDlaObiektu(slownikPolZPliku);
            // Custom before-save fields get their 1-based position and others get -1, so ordinary
            // properties are set first and custom fields run afterwards in registration order. For
            // example, Nazwa, Cena and X with X registered gives -1, -1 and 1.
            Dictionary<string, int> kolejnoscOdpalaniaPol = new Dictionary<string, int>();
            foreach (var pole in slownikPolZPliku.Keys)
            {
                if (!polaZCustomowymiImporteramiPoCzyPolaSaAktualizowane.TryGetValue(pole, out var kolejnosc))
                {
                    kolejnosc = -1;
                }

                kolejnoscOdpalaniaPol.Add(pole, kolejnosc);
            }

            // Ensures the message about a field that cannot be set appears once per field across
            // all objects, not once per row.
            var dodaneInfoOTym = new HashSet<string>();
            foreach (var wartosci in wartosciSlownikuZPliku)
            {
                var czyChciamyAktualizowacObiekt = false;
                if (odpowiedniObiekt.TryGetValue(wartosci.Key, out var singleElement))
                {
                    czyChciamyAktualizowacObiekt = true;
                }
                else if (!obiektyZBazy.TryGetValue(wartosci.Key, out singleElement))
                {
                    // A key absent from the database becomes a new empty object in the current
                    // language only when adding is allowed.
                    if (!dodajNowe)
                    {
                        continue;
                    }

                    singleElement = _daneDostep.StworzPusty(typ, null, evrotecHelper.AktualnyJezyk.Id);
                }

                foreach (var wartosc in wartosci.Value.OrderBy(x => kolejnoscOdpalaniaPol[x.Key])
                             .ToDictionary(x => x.Key, x => x.Value))
                {
                    // Custom fields get the raw cell text through their delegate and are never set
                    // by reflection.
                    if (polaZCustomowymiImporteramiPoCzyPolaSaAktualizowane.ContainsKey(wartosc.Key))
                    {
                        var result = UruchomCustomowaMetodeMigracjiPrzedZapisemDoBazy(typ, wartosc.Key,
                            singleElement, wartosc.Value, informacje, evrotecHelper.AktualnyKlient,
                            out var pomijajObiekt);
                        // A failing delegate drops the object from the result and stops processing
                        // its remaining fields.
                        if (pomijajObiekt)
                        {
                            UsunObiektZKolekcjiDoAktualizacji(ref odpowiedniObiekt, wartosci);
                            break;
                        }
                        // Once any delegate returns true for this object the flag stays set;
                        // repeated adds are harmless because DodanieObiektuDoAktualizacji adds
                        // each key only once.
                        czyChciamyAktualizowacObiekt = result || czyChciamyAktualizowacObiekt;

                        if (czyChciamyAktualizowacObiekt)
                        {
                            DodanieObiektuDoAktualizacji(evrotecHelper, ref odpowiedniObiekt, wartosci,
                                singleElement);
                        }

                        continue;
                    }

                    // GetSetMethod() without arguments returns only a public setter. A property
                    // with no public setter is reported and skipped for every object.
                    var wlasciwosc = typ.GetProperty(wartosc.Key)
                        .GetSetMethod();
                    if (wlasciwosc == null || wlasciwosc.IsPrivate)
                    {
                        if (!dodaneInfoOTym.Contains(wartosc.Key))
                        {
                            informacje.Add(new Komunikat(
                                "Brak możliwości ustawienia pola " + wartosc.Key +
                                " podczas importu. Przeczytaj opis importu dla pola.", KomunikatRodzaj.Blad));
                            dodaneInfoOTym.Add(wartosc.Key);
                        }

                        continue;
                    }

                    // Both the file text and the current property value go through the same
                    // converter for the property type and are compared with Equals. Only a
                    // difference marks the object and assigns the new value.
                    var wartoscDocelowa = Konwertery.KonwertujWartosc(wartosc.Value,
                        miejscaZadeklarowaneWObiekcieDocelowym[wartosc.Key], SeparatorWartosciMultiwartosci);
                    var wartoscZObiektu = refleksjaTypu[singleElement, wartosc.Key];
                    var wartoscTextowa = wartoscZObiektu == null
                        ? null
                        : Konwertery.KonwertujWartosc(wartoscZObiektu,
                            miejscaZadeklarowaneWObiekcieDocelowym[wartosc.Key],
                            SeparatorWartosciMultiwartosci);
                    if (!wartoscDocelowa.Equals(wartoscTextowa))
                    {
                        // The same instance is stored in the result before the assignment, so the
                        // assigned value is visible through the returned dictionary.
                        DodanieObiektuDoAktualizacji(evrotecHelper, ref odpowiedniObiekt, wartosci,
                            singleElement);
                        refleksjaTypu[singleElement, wartosc.Key] = wartoscDocelowa;
                    }
                }
            }

            return odpowiedniObiekt;
        }

        /// <summary>
        /// Records column i under its resolved property as column index → group. For example,
        /// "Cena[A]" in column 3 and "Cena[B]" in column 4 give Cena → {3:A, 4:B}. Headers that the
        /// regex or PoprawnyNaglowek cannot match are ignored, and reusing an index for the same
        /// property throws.
        /// </summary>
        protected void PobierzNaglowek(IList<PoleObiektu_Opis> polaObiektu, Regex myRegex, string naglowek, int i,
            ref Dictionary<string, Dictionary<int, string>> pobraneNaglowki)
        {
            var match = myRegex.Match(naglowek);
            if (!match.Success)
            {
                return;
            }

            var nazwaPola = match.Groups["NazwaPola"].ToString().Trim();
            var poprawnaWartosc = PoprawnyNaglowek(nazwaPola, polaObiektu);
            if (string.IsNullOrEmpty(poprawnaWartosc))
            {
                return;
            }

            // The key column is detected with current-culture case-insensitive comparison, unlike
            // the invariant comparisons used elsewhere.
            if (poprawnaWartosc.Equals(NazwaKolumnyZKluczem, StringComparison.CurrentCultureIgnoreCase))
            {
                _numerKolumnyZIdentyfikatorem = i;
            }

            var grupa = match.Groups["Grupa"].ToString().Trim();
            if (string.IsNullOrEmpty(nazwaPola) && string.IsNullOrEmpty(grupa))
            {
                return;
            }

            if (!pobraneNaglowki.TryGetValue(poprawnaWartosc, out var kolejnoscGrupKolumn))
            {
                kolejnoscGrupKolumn = new Dictionary<int, string>();
                pobraneNaglowki.Add(poprawnaWartosc, kolejnoscGrupKolumn);
            }

            kolejnoscGrupKolumn.Add(i, grupa);
        }

        /// <summary>
        /// Stores one cell as field → object key → group → value. Empty cells are skipped, and for
        /// a repeated group the first value is kept and later ones are ignored.
        /// </summary>
        protected static void PobierzeWartoscDlaNaglowka(string wartosc,
            ref Dictionary<string, Dictionary<object, Dictionary<string, string>>> wynik,
            KeyValuePair<string, Dictionary<int, string>> pole, object indentyfikator,
            KeyValuePair<int, string> polaDodatkoweZNumeramiKolumn)
        {
            if (string.IsNullOrEmpty(wartosc))
            {
                return;
            }

            if (!wynik.TryGetValue(pole.Key, out var slownikKluczOrazCustomowaGrupa))
            {
                slownikKluczOrazCustomowaGrupa = new Dictionary<object, Dictionary<string, string>>();
                wynik.Add(pole.Key, slownikKluczOrazCustomowaGrupa);
            }

            if (!slownikKluczOrazCustomowaGrupa.TryGetValue(indentyfikator, out var slownikNazwaGrupyOrazWartosc))
            {
                slownikNazwaGrupyOrazWartosc = new Dictionary<string, string>();
                slownikKluczOrazCustomowaGrupa.Add(indentyfikator, slownikNazwaGrupyOrazWartosc);
            }

            if (slownikNazwaGrupyOrazWartosc.TryGetValue(polaDodatkoweZNumeramiKolumn.Value, out var poprzedniaWartosc))
            {
                return;
            }

            slownikNazwaGrupyOrazWartosc.Add(polaDodatkoweZNumeramiKolumn.Value, wartosc);
        }

        /// <summary>
        /// Adds each object key only once. On that first add, an object carrying a language id is
        /// set to the current language.
        /// </summary>
        protected void DodanieObiektuDoAktualizacji(IEvrotecHelper evrotecHelper, ref Dictionary<object, object> doAktualizacji,
            KeyValuePair<object, Dictionary<string, string>> obiekt, object element)
        {
            if (!doAktualizacji.TryGetValue(obiekt.Key, out _))
            {
                switch (element)
                {
                    case IPoleJezyk elementZIdJezyka:
                        elementZIdJezyka.JezykId = evrotecHelper.AktualnyJezyk.Id;
                        break;
                }

                doAktualizacji.Add(obiekt.Key, element);
            }
        }

        /// <summary>
        /// Removing a key that is absent leaves the dictionary unchanged.
        /// </summary>
        protected void UsunObiektZKolekcjiDoAktualizacji(ref Dictionary<object, object> doAktualizacji,
            KeyValuePair<object, Dictionary<string, string>> obiekt)
        {
            if (doAktualizacji.ContainsKey(obiekt.Key))
            {
                doAktualizacji.Remove(obiekt.Key);
            }
        }

        /// <summary>
        /// Turns field → key → group → value into key → field → text by joining the group values
        /// with the separator. For example, Cena for key 7 with {A:"10", B:"12"} becomes "10;12",
        /// in the inner dictionary's enumeration order.
        /// </summary>
        protected Dictionary<object, Dictionary<string, string>> PrzeksztalcNaSlownikDlaObiektu(
            IDictionary<string, Dictionary<object, Dictionary<string, string>>> slownikPolZPliku)
        {
            var poPrzeksztalceniu = new Dictionary<object, Dictionary<string, string>>();
            foreach (var polaOrazCustomowaZawartosc in slownikPolZPliku)
            {
                foreach (var obiektTrescZNazwKolumnami in polaOrazCustomowaZawartosc.Value)
                {
                    if (!poPrzeksztalceniu.TryGetValue(obiektTrescZNazwKolumnami.Key, out var polaZCustomowymiWartosciami))
                    {
                        polaZCustomowymiWartosciami = new Dictionary<string, string>();
                        poPrzeksztalceniu.Add(obiektTrescZNazwKolumnami.Key, polaZCustomowymiWartosciami);
                    }

                    if (!polaZCustomowymiWartosciami.TryGetValue(polaOrazCustomowaZawartosc.Key, out var _))
                    {
                        polaZCustomowymiWartosciami[polaOrazCustomowaZawartosc.Key] = string.Join(
                            SeparatorWartosciMultiwartosci.ToString(),
                            obiektTrescZNazwKolumnami.Value.Select(x => x.Value));
                    }
                }
            }

            return poPrzeksztalceniu;
        }

        /// <summary>
        /// Looks in after-save delegates first, then in before-save delegates; export delegates are
        /// never consulted, so export-only fields have no description.
        /// </summary>
        public string PobierzOpisImportu(Type typDanych, PropertyInfo property)
        {
            if (delegaty.TryGetValue(typDanych, out var wartosciOrazTypeSlownik) &&
                wartosciOrazTypeSlownik.TryGetValue(property.Name, out var delegatOrazCzyPomijac))
            {
                return delegatOrazCzyPomijac.OpisDelegaty;
            }

            if (delegatyDlaPolaPrzedZapisem.TryGetValue(typDanych, out wartosciOrazTypeSlownik) &&
                wartosciOrazTypeSlownik.TryGetValue(property.Name, out delegatOrazCzyPomijac))
            {
                return delegatOrazCzyPomijac.OpisDelegaty;
            }

            // Jeżeli nie znaleziono delegaty, zwraca null
            return null;
        }
    }
}
