/*
 * Keeps in-memory lists of modules built from stored Zadanie rows: cart rules, point rules,
 * synchronization modules, platform modules and client-product actions. It serves them by module
 * type, rebuilt for a non-default language when asked, and runs them against baskets, client
 * products and daily platform jobs. ZbudujKolekcjeModulowNaPodstawieZadan fills the five list
 * properties that every lookup reads. It first loads and builds the tasks and attaches conditions
 * to rules. Next, SprawdzModulyPodWzgledemPoprawnosci deactivates broken modules and stores a
 * chain of blocking reasons. Finally, SprawdzModulyZdezaktywowane reactivates tasks that pass
 * again and triggers a full rebuild, and a cached map of synchronized fields per type is dropped
 * after each save transaction.
 */
using log4net;
using EvroTec.Hurt.Core.BLL.ActionsOnClientProducts;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.BLL.WarunekKoszyka.KlasyBazowa;
using EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.DostepDane.DaneObiektu;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.CartFields;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Core.Sync;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Helpers.Refleksja;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using ServiceStack.Common;
using ServiceStack.OrmLite;
using ServiceStack.Text;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Providers;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using RegulaPunktowa = EvroTec.Hurt.Core.BLL.RegulyPunktowe.RegulaPunktowa;

namespace EvroTec.Hurt.Core.BLL
{
    public partial class ZadaniaDostep : ModelBLL.Interfejsy.IZadaniaDostep
    {
        private readonly DostepDane.IDaneDostep dataAccess;
        private readonly Model.Interfaces.IConfigBLL config;
        private readonly ILog log;
        /// <summary>
        /// Builds a live module object from a Zadanie row, optionally for a given language; used
        /// both for the cached lists and for fresh translated copies.
        /// </summary>
        private readonly IModuleManager moduleManager;
        /// <summary>
        /// Its cached delivery-method and payment-method dictionaries are dropped whenever disabled
        /// modules are brought back, so they are rebuilt against the reactivated modules.
        /// </summary>
        private readonly IDictionaryProvider dictionaryProvider;
        /// <summary>
        /// Its SprawdzPoprawnoscModulu returns a pair of message collections; any message in either
        /// item marks the module as broken.
        /// </summary>
        private readonly ModelBLL.Interfejsy.ITestyKonfiguracji configurationTester;
        /// <summary>
        /// Supplies a module type's fields with their default values, which become the
        /// ParametryDynamiczne of a newly created task.
        /// </summary>
        private readonly IRefleksjaOpisyObiektowDostep reflectionDescriptor;
        private readonly ISynchronizationModuleProvider _synchronizationModuleProvider;

        /// <summary>
        /// Keys under which UpdateModulTimes stores the start and end of the last run inside
        /// ParametryDynamiczne.
        /// </summary>
        string _uruchomienieStart = nameof(Zadanie.OstatnieUruchomienieStart);
        string _uruchomienieKoniec = nameof(Zadanie.OstatnieUruchomienieKoniec);

        /// <summary>
        /// Only stores its collaborators; the module list properties stay unset until
        /// ZbudujKolekcjeModulowNaPodstawieZadan assigns them, so lookups must come after that
        /// build.
        /// </summary>
        public ZadaniaDostep(IDaneDostep dataAccess, IConfigBLL config, ILog log, IModuleManager moduleManager, IDictionaryProvider dictionaryProvider, ITestyKonfiguracji configurationTester, IRefleksjaOpisyObiektowDostep reflectionDescriptor, ISynchronizationModuleProvider synchronizationModuleProvider)
        {
            this.dataAccess = dataAccess;
            this.config = config;
            this.log = log;
            this.moduleManager = moduleManager;
            this.dictionaryProvider = dictionaryProvider;
            this.configurationTester = configurationTester;
            this.reflectionDescriptor = reflectionDescriptor;
            _synchronizationModuleProvider = synchronizationModuleProvider;
        }

        /// <summary>
        /// Picks the cached list of the family T belongs to and keeps only entries whose
        /// ZadanieBazowe.TypWlasciwy is exactly T, so subclasses of T are left out and no Aktywne
        /// filter is applied. If T belongs to no family the result is an empty list. Each family
        /// check overwrites the previous result, so the last matching family decides.
        /// </summary>
        public List<T> PobierzKonkretneZadania<T>(int? jezykId = null)
         where T : ModulStworzonyNaPodstawieZadania
        {
            var typ = typeof(T);
            List<T> zadania = new();

            if (typeof(RegulaKoszyka).IsAssignableFrom(typ))
                zadania = RegulyKoszyka.Where(x => x.ZadanieBazowe.TypWlasciwy == typ).Select(x => x as T).ToList();

            if (typeof(RegulaPunktowa).IsAssignableFrom(typ))
                zadania = RegulyPunktowe.Where(x => x.ZadanieBazowe.TypWlasciwy == typ).Select(x => x as T).ToList();

            if (typeof(ModulSynchronizacji_KlasaBazowa).IsAssignableFrom(typ))
                zadania = ModulySynchronizacji.Where(x => x.ZadanieBazowe.TypWlasciwy == typ).Select(x => x as T).ToList();

            if (typeof(ModulPlatformy).IsAssignableFrom(typ))
                zadania = ModulyPlatformy.Where(x => x.ZadanieBazowe.TypWlasciwy == typ).Select(x => x as T).ToList();

            if (typeof(ActionOnClientProducts).IsAssignableFrom(typ))
                zadania = ActionOnClientProducts.Where(x => x.ZadanieBazowe.TypWlasciwy == typ).Select(x => x as T).ToList();

            // With no language, or with the default language, the cached instances themselves are
            // returned; otherwise each is rebuilt, so changes to a translated result do not reach
            // the cache.
            if (jezykId != null && jezykId.Value != config.JezykIDDomyslny)
                zadania = UzupelnijModulOTlumaczenia<T>(jezykId.Value, zadania.Select(x => (ModulStworzonyNaPodstawieZadania)x).ToList());
            
            return zadania;
        }

        /// <summary>
        /// Same family dispatch as PobierzKonkretneZadania, but matches the exact type and the id
        /// together, so an id belonging to another module type gives null.
        /// </summary>
        public T PobierzZadanie<T>(long id, int? jezykId = null)
            where T : ModulStworzonyNaPodstawieZadania
        {
            var typ = typeof(T);
            T zadanie = default;

            if (typeof(RegulaKoszyka).IsAssignableFrom(typ))
                zadanie = RegulyKoszyka.FirstOrDefault(x => x.ZadanieBazowe.TypWlasciwy == typ && x.Id == id) as T;

            if (typeof(RegulaPunktowa).IsAssignableFrom(typ))
                zadanie = RegulyPunktowe.FirstOrDefault(x => x.ZadanieBazowe.TypWlasciwy == typ && x.Id == id) as T;

            if (typeof(ModulSynchronizacji_KlasaBazowa).IsAssignableFrom(typ))
                zadanie = ModulySynchronizacji.FirstOrDefault(x => x.ZadanieBazowe.TypWlasciwy == typ && x.Id == id) as T;

            if (typeof(ModulPlatformy).IsAssignableFrom(typ))
                zadanie = ModulyPlatformy.FirstOrDefault(x => x.ZadanieBazowe.TypWlasciwy == typ && x.Id == id) as T;

            if (typeof(ActionOnClientProducts).IsAssignableFrom(typ))
                zadanie = ActionOnClientProducts.FirstOrDefault(x => x.ZadanieBazowe.TypWlasciwy == typ && x.Id == id) as T;


            // Translation is tried only for a found module; a null result is returned as is for
            // any language.
            if (zadanie != null && jezykId != null && jezykId.Value != config.JezykIDDomyslny)
                zadanie = UzupelnijModulOTlumaczenia<T>(jezykId.Value, new List<ModulStworzonyNaPodstawieZadania> { zadanie }).First();
            
            return zadanie;
        }

        /// <summary>
        /// Builds a fresh module from each input's ZadanieBazowe for the given language, leaving
        /// the cached instances unchanged, and keeps the input order. A module that does not build
        /// as T becomes a null entry in the result.
        /// </summary>
        public List<T> UzupelnijModulOTlumaczenia<T>(int jezykId, List<ModulStworzonyNaPodstawieZadania> listaModulow)
            where T : ModulStworzonyNaPodstawieZadania
        {
            var listaZwrocona = new List<T>();

            foreach (var modul in listaModulow)
            {
                var nowyModul = moduleManager.ZbudujeObiektModuluZZadania(modul.ZadanieBazowe, true, jezykId);

                // Conditions are taken from the original module, rebuilt for the same language by
                // the same method and assigned to the new object, so the translated rule carries
                // translated conditions at every nesting level.
                if (nowyModul is ModulPosiadajacyWarunki warunki && modul is ModulPosiadajacyWarunki modulZWarunkami && modulZWarunkami.Warunki != null)
                    warunki.Warunki = UzupelnijModulOTlumaczenia<ModulStworzonyNaPodstawieZadania>(jezykId, modulZWarunkami.Warunki.ToList());

                listaZwrocona.Add(nowyModul as T);
            }

            return listaZwrocona;
        }

        /// <summary>
        /// Creates an unsaved task for a module type. The module class must implement
        /// IZadaniePojemnikModulu&lt;&gt;, whose type argument names the Zadanie subclass to
        /// instantiate; that subclass needs a parameterless constructor for
        /// Activator.CreateInstance.
        /// </summary>
        public Zadanie PrzygotujZadanieZModulu(Type typModulu, long? parent)
        {
            var typPojemnika = typModulu.GetTypeWithGenericInterfaceOf(typeof(Model.Interfaces.IZadaniePojemnikModulu<>));
            if (typPojemnika == null)
                throw new Exception("Aby utworzyć moduł, klasa musi dziedziczyć po interfejsie ZadanieTypModulu<> wskazującym jaki typ bazowy zadania należy utworzyć. Typ : " + typModulu.Name + " nie ma takiego interfejsu.");

            var zadanie = (Zadanie)Activator.CreateInstance(typPojemnika.GenericTypeArguments[0]);
            zadanie.TypWlasciwy = typModulu;

            // A parent id must point at an existing task that has a TypWlasciwy; otherwise an
            // exception is thrown and no task is returned, even though ParentId may already have
            // been set on the discarded object.
            if (parent.HasValue)
            {
                var zadanieNadrzedne = dataAccess.PobierzPojedynczy<Zadanie>(parent.Value, helper: null);
                if (zadanieNadrzedne == null)
                    throw new Exception($"Nie istnieje zadanie o id: {parent.Value} - takie ID jest podane jako nadrzędne dla zadania które ma być stworzone.");

                zadanie.ParentId = parent;

                if (zadanieNadrzedne.TypWlasciwy == null)
                    throw new Exception($"Brak typu właściwego dla zadania id: {zadanieNadrzedne.Id}.");

                zadanie.ParentTyp = zadanieNadrzedne.TypWlasciwy;
            }

            // The second argument true is passed to the descriptor, and the default-valued fields
            // are turned into the task's ParametryDynamiczne through UstawParametry.
            var pola = reflectionDescriptor.PobierzPolaZWartosciamiDomyslnymi(typModulu, true);
            zadanie.ParametryDynamiczne = pola.UstawParametry();

            return zadanie;
        }

        /// <summary>
        /// Przywraca zdezaktywowane moduły, które są już poprawne
        /// </summary>
        public bool SprawdzModulyZdezaktywowane()
        {
            // No task list is passed, so the SQL excludes nothing and the out set stays null.
            var doAktualizacji = PobierzZadaniaNieaktywnezPowodemBlokady(out var aktywneZadania);
            var zadaniaZAktualizacji = new List<Zadanie>();

            var zadaniaZaktywowane = new HashSet<long>();
            var zadaniaZdezaktywowane = new Dictionary<long, HashSet<long>>();

            List<Zadanie> doUsuniecia = new List<Zadanie>();

            // Tasks are taken in descending ParentId order, with parentless tasks counted as 0 and
            // therefore last. For rule 10 with condition 11 (ParentId 10), condition 11 is checked
            // first, so by the time rule 10 is checked its id can already be in
            // zadaniaZaktywowane.
            foreach (var zadanie in doAktualizacji.OrderByDescending(x => x.ParentId.GetValueOrDefault()))
            {
                // The module is rebuilt from the stored row and checked again; a non-empty id set
                // means it is still broken and stays disabled. The dictionary and list passed here
                // are local, so this check writes nothing.
                var zbudowaneZadanie = moduleManager.ZbudujeObiektModuluZZadania(zadanie, true);

                if (SprawdzPoprawnoscModulu(zbudowaneZadanie, ref zadaniaZdezaktywowane, ref doUsuniecia).Any())
                    continue;

                // A parent stays disabled while any of its still-listed child tasks has not been
                // reactivated earlier in this same pass.
                var zadaniaZKtorychWynikaDezaktywacja = doAktualizacji.Where(x => x.ParentId == zadanie.Id).Select(x => x.Id).ToHashSet();
                if (zadaniaZKtorychWynikaDezaktywacja.Any() && zadaniaZKtorychWynikaDezaktywacja.Any(x => !zadaniaZaktywowane.Contains(x)))
                    continue;

                // Reactivation happens in memory on the same objects that doAktualizacji holds, so
                // clearing PowodBlokady here also hides these tasks from the reason-trimming step
                // below.
                zadanie.ParametryDynamiczne["Aktywne"] = true;
                zadanie.PowodBlokady = null;
                zadaniaZaktywowane.Add(zadanie.Id);
                zadaniaZAktualizacji.Add(zadanie);
            }

            // Each reactivated task is saved with UpdateOnly, writing just ParametryDynamiczne and
            // PowodBlokady. The method returns true so that the build method reloads all
            // collections.
            if (zadaniaZAktualizacji.Any())
            {
                foreach (var zadanie in zadaniaZAktualizacji)
                {
                    dataAccess.DbORM.UpdateOnly(
                        zadanie,
                        z => new {z.ParametryDynamiczne, z.PowodBlokady},
                        x => x.Id == zadanie.Id
                    );
                }

                // Cached dictionaries of these two types are cleared after any reactivation.
                var doUnieaktywnienia = new HashSet<Type>
                {
                    typeof(SlownikSposobyDostawy),
                    typeof(SlownikSposobyPlatnosci)
                };

                dictionaryProvider.RemoveCachedDictionariesForType(doUnieaktywnienia);
                // The remaining disabled tasks get their reason paths trimmed of the ids
                // reactivated above.
                PoprawPowodDezaktywacji(zadaniaZAktualizacji, doAktualizacji);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks the disabled tasks that still hold a reason; those just reactivated already have a
        /// null reason in memory and are passed over. A task is rewritten only when
        /// ZbudujNowaSciezke reports that something was cut.
        /// </summary>
        protected void PoprawPowodDezaktywacji(List<Zadanie> doAktualizacji, List<Zadanie> zadaniaZPowodemDezaktywacji)
        {
            var idAktynychModulow = doAktualizacji.Select(x => x.Id).ToHashSet();

            foreach (var zadanie in zadaniaZPowodemDezaktywacji.Where(x => x.PowodBlokady != null))
            {
                if (ZbudujNowaSciezke(zadanie, idAktynychModulow, out var nowePowodDezaktywacji))
                {
                    // The update object carries only the new reason list, which may be empty, and
                    // only the PowodBlokady column of the row with this id is written.
                    dataAccess.DbORM.UpdateOnly(
                        new Zadanie { PowodBlokady = nowePowodDezaktywacji },
                        z => new
                        {
                            z.PowodBlokady
                        },
                        x => x.Id == zadanie.Id);
                }
            }
        }

        /// <summary>
        /// Each PowodBlokady entry pairs a module id with the ids that caused its deactivation.
        /// Entries for modules now active are dropped, active ids are removed from the remaining
        /// cause arrays, and entries left with no causes are dropped. Example with active {7}:
        /// [{5,[5,7]}, {7,[7]}] becomes [{5,[5]}] and the method returns true. It returns false
        /// only when nothing was removed.
        /// </summary>
        protected static bool ZbudujNowaSciezke(Zadanie zadanie, HashSet<long> idAktynychModulow, out List<PowodBlokady> nowePowody)
        {
            bool obcieto = false;
            nowePowody = new();

            foreach (var sciezka in zadanie.PowodBlokady)
            {
                if (idAktynychModulow.Contains(sciezka.modulId))
                {
                    obcieto = true;
                    continue;
                }

                //Odcinamy wszystkie zadania które są już aktywne nowa ścieżka nie może zawierać awtywnych zadań
                var sciezkaBezAktywnychRegul = sciezka.powodDezaktywacji.Where(x => !idAktynychModulow.Contains(x)).ToArray();

                //Jeżeli zapisaliśmy zdart jakieś zadania znaczy że ścierzka była nieaktualna
                //Czyli zadanie dalej jest nieaktywne
                if (sciezkaBezAktywnychRegul.Any())
                {
                    nowePowody.Add(new PowodBlokady { modulId = sciezka.modulId, powodDezaktywacji = sciezkaBezAktywnychRegul });
                }

                if (sciezkaBezAktywnychRegul.Length != sciezka.powodDezaktywacji.Length)
                {
                    obcieto = true;
                }
            }

            return obcieto;
        }

        /// <summary>
        /// Matches disabled tasks by searching the serialized ParametryDynamiczne text for
        /// 'Aktywne:False', so it depends on that stored text form. With a task list given, the ids
        /// whose Aktywne parses as true are appended as a NOT IN list; bool.Parse throws if the
        /// stored value is not boolean text.
        /// </summary>
        private List<Zadanie> PobierzZadaniaNieaktywnezPowodemBlokady(out HashSet<long> idAktywnychZadan, List<Zadanie> zadania = null)
        {
            var sql = @"select * from Zadanie where ParametryDynamiczne like '%Aktywne:False%' and PowodBlokady is not null ";
            idAktywnychZadan = null;

            if (zadania != null)
            {
                idAktywnychZadan = zadania.Where(x => x.ParametryDynamiczne.TryGetValue("Aktywne", out var akt) && bool.Parse(akt.ToString())).Select(x => x.Id)
                                                .ToHashSet();

                if (idAktywnychZadan.Any())
                {
                    sql += " and Id not in(" + string.Join(", ", idAktywnychZadan) + ")";
                }
            }

            return dataAccess.DbORM.SqlList<Zadanie>(sql);
        }

        /// <summary>
        /// Wykonująca się po transakcji na zapisywanie zadań
        /// </summary>
        /// <param name="aktualizowaneZadania"></param>
        public void BindPoZakonczeniuTransakcji(IList<object> aktualizowaneZadania)
        {
            // The module lists are rebuilt first and then the cached synchronized-field map is
            // dropped, so the next SynchronizowanePolaDlaTypu call rebuilds it from the new
            // ModulySynchronizacji.
            ZbudujKolekcjeModulowNaPodstawieZadan();

            _listaPolSynchronziacji = null;
        }

        /// <summary>
        /// Finds every class deriving from ModulStworzonyNaPodstawieZadania that carries the
        /// ModulStandardowy attribute directly, skipping types whose full name already appears as
        /// TypWlasciwy among the given tasks. It creates an unsaved task for each one and returns
        /// only the new tasks.
        /// </summary>
        [ExcludeFromCodeCoverage] // Nie robi update pogodnie z testem nie modyfikuje tez testu aby to przetestować i sprawdzić czy każdy moduł posiadajacy klasęna serwie id posiada właśnie zapisane w bazie
        private List<Zadanie> StworzModulyStartowe(List<Zadanie> modulyStartowe)
        {
            var doDodania = new List<Zadanie>();

            var typyWlascieweModulow = modulyStartowe.Select(x => x.TypWlasciwy.FullName).ToHashSet();
            foreach (var typ in PobierzInstancje.PobierzListeKlasDziedziczacychPo(typeof(ModulStworzonyNaPodstawieZadania))
                .Where(x => x.GetCustomAttributes(typeof(ModulStandardowy), false).Any() && !typyWlascieweModulow.Contains(x.FullName)).ToList())
            {
                Zadanie newZadanie;
                // A found type that does not pass the Inherits check stops the whole method with
                // an exception, and no list is returned.
                if (PobierzInstancje.Inherits(typ, typeof(ModulStworzonyNaPodstawieZadania)))
                {
                    newZadanie = StworzZadanie(typ);
                }
                else
                {
                    throw new Exception("Modul o typie: " + typ.FullName + " nie można rzutować na ModulStworzonyNaPodstawieZadania");
                }

                doDodania.Add(newZadanie);
            }

            return doDodania;
        }

        /// <summary>
        /// Same construction as PrzygotujZadanieZModulu without a parent; here the default fields
        /// are stored through PolaNaslownik instead of UstawParametry.
        /// </summary>
        [ExcludeFromCodeCoverage] // Nie robi update pogodnie z testem nie modyfikuje tez testu aby to przetestować i sprawdzić czy każdy moduł posiadajacy klasęna serwie id posiada właśnie zapisane w bazie
        private Zadanie StworzZadanie(Type typ)
        {
            var zadanie = (Zadanie)Activator.CreateInstance(typ.GetTypeWithGenericInterfaceOf(typeof(Model.Interfaces.IZadaniePojemnikModulu<>)).GenericTypeArguments[0]);

            zadanie.TypWlasciwy = typ;

            var pola = reflectionDescriptor.PobierzPolaZWartosciamiDomyslnymi(typ, true);
            zadanie.ParametryDynamiczne = pola.PolaNaslownik();

            return zadanie;
        }

        /// <summary>
        /// Maps the family of T to stored task kinds; rule families yield both the rule kind and
        /// its condition kind. A type in ActionOnClientProducts or in no family gives an empty set.
        /// </summary>
        private HashSet<TypZadania> PobierzTypZadania<T>()
        {
            var typZadania = new HashSet<TypZadania>();
            var typ = typeof(T);

            if (typeof(RegulaKoszyka).IsAssignableFrom(typ))
            {
                typZadania.Add(TypZadania.REGUŁA_KOSZYKA);
                typZadania.Add(TypZadania.REGUŁA_KOSZYKA_WARUNEK);
            }

            if (typeof(RegulaPunktowa).IsAssignableFrom(typ))
            {
                typZadania.Add(TypZadania.REGUŁA_PUNKTOWA);
                typZadania.Add(TypZadania.REGUŁA_PUNKTOWA_WARUNEK);
            }

            if (typeof(ModulSynchronizacji_KlasaBazowa).IsAssignableFrom(typ))
            {
                typZadania.Add(TypZadania.MODUŁ_SYNCHRONIZACJI);
            }

            if (typeof(ModulPlatformy).IsAssignableFrom(typ))
            {
                typZadania.Add(TypZadania.MODUŁ_PLATFORMY_SPRZEDAŻY);
            }

            return typZadania;
        }

        /// <summary>
        /// Cached modules per family, filled by ZbudujKolekcjeModulowNaPodstawieZadan in
        /// ModulKolejnosc order; broken modules are removed from them in place by
        /// SprawdzModulyBaza.
        /// </summary>
        protected List<RegulaKoszyka> RegulyKoszyka { get; set; }
        protected List<RegulaPunktowa> RegulyPunktowe { get; set; }
        protected List<ModulSynchronizacji_KlasaBazowa> ModulySynchronizacji { get; set; }
        protected List<ModulPlatformy> ModulyPlatformy { get; set; }
        protected List<ActionOnClientProducts> ActionOnClientProducts { get; set; }

        /// <summary>
        /// Unlike PobierzKonkretneZadania, this takes the whole family list, so every subclass of T
        /// qualifies. Entries of a different subclass cast to null and are filtered out along with
        /// inactive ones. The result is null when T belongs to no family, and translation is
        /// skipped for an empty list.
        /// </summary>
        public List<T> PobierzAktywneModuly<T>(int? jezykId = null)
            where T : ModulStworzonyNaPodstawieZadania
        {
            var typ = typeof(T);
            List<T> modul = null;

            if (typeof(RegulaKoszyka).IsAssignableFrom(typ))
                modul = RegulyKoszyka.Select(x => x as T).ToList();

            if (typeof(RegulaPunktowa).IsAssignableFrom(typ))
                modul = RegulyPunktowe.Select(x => x as T).ToList();

            if (typeof(ModulSynchronizacji_KlasaBazowa).IsAssignableFrom(typ))
                modul = ModulySynchronizacji.Select(x => x as T).ToList();

            if (typeof(ModulPlatformy).IsAssignableFrom(typ))
                modul = ModulyPlatformy.Select(x => x as T).ToList();

            if (typeof(ActionOnClientProducts).IsAssignableFrom(typ))
                modul = ActionOnClientProducts.Select(x => x as T).ToList();

            if (modul != null)
                modul = modul.Where(x => x != null && x.Aktywne).ToList();

            if (modul != null && modul.Any() && jezykId != null && jezykId.Value != config.JezykIDDomyslny)
                modul = UzupelnijModulOTlumaczenia<T>(jezykId.Value, modul.Select(x => (ModulStworzonyNaPodstawieZadania)x).ToList());

            return modul;
        }

        /// <summary>
        /// Runs every active client-product action in list order on the same product list. No
        /// exception is caught here, so a throwing action stops the ones after it.
        /// </summary>
        public void ExecuteActionOnClientProducts(IList<ProduktKlienta> clientProducts, IKlient client)
        {
            var actionsOnClientProduct = PobierzAktywneModuly<ActionOnClientProducts>();
            
            if (actionsOnClientProduct.IsEmpty())
                return;

            for (var i = 0; i < actionsOnClientProduct.Count; i++)
            {
                actionsOnClientProduct[i].Execute(clientProducts, client);
            }
        }
        
        /// <summary>
        /// Each before-update hook converts its rows to Zadanie and calls BindPrzedUpdatemBaza;
        /// rule and condition hooks pass true, while platform, synchronization and action hooks
        /// pass false.
        /// </summary>
        public void BindPrzedUpdatemRegulyKoszyka(IList<Zadanie_RegulaKoszyka> moduly, IKlient zadajacy)
        {
            BindPrzedUpdatemBaza(moduly.Select(x => (Zadanie)x).ToList(), true);
        }

        public void BindPrzedUpdatemModulPlatformy(IList<Zadanie_ModulPlatformy> moduly, IKlient zadajacy)
        {
            BindPrzedUpdatemBaza(moduly.Select(x => (Zadanie)x).ToList(), false);
        }

        public void BindPrzedUpdatemModulSynchronizacji(IList<Zadanie_ModulSynchronizacji> moduly, IKlient zadajacy)
        {
            BindPrzedUpdatemBaza(moduly.Select(x => (Zadanie)x).ToList(), false);
        }
        
        public void BindBeforeUpdateActionOnClientProducts(IList<Task_ActionOnTheClientProduct> moduly, IKlient zadajacy)
        {
            BindPrzedUpdatemBaza(moduly.Select(x => (Zadanie)x).ToList(), false);
        }

        public void BindPrzedUpdatemRegulaPunktowa(IList<Zadanie_RegulaPunktowa> moduly, IKlient zadajacy)
        {
            BindPrzedUpdatemBaza(moduly.Select(x => (Zadanie)x).ToList(), true);
        }

        public void BindPrzedUpdatemWarunekKoszyka(IList<Zadanie_WarunekRegulyKoszyka> moduly, IKlient zadajacy)
        {
            BindPrzedUpdatemBaza(moduly.Select(x => (Zadanie)x).ToList(), true);
        }

        public void BindPrzedUpdatemWarunekPunktowy(IList<Zadanie_WarunekRegulyPunktowej> moduly, IKlient zadajacy)
        {
            BindPrzedUpdatemBaza(moduly.Select(x => (Zadanie)x).ToList(), true);
        }

        /// <summary>
        /// Shares the after-save behavior of BindPoZakonczeniuTransakcji, so any updated object
        /// list triggers a full rebuild of the module collections.
        /// </summary>
        public void BindPoAktualizacji(IList<object> obj)
        {
            BindPoZakonczeniuTransakcji(obj);
        }
        
        /// <summary>
        /// Clears the blocking reason on every task whose Aktywne value parses as true. Tasks
        /// without the key, or with false, keep their reason; a non-boolean Aktywne value makes
        /// bool.Parse throw.
        /// </summary>
        public void BindPrzedUpdatemBaza(List<Zadanie> zadania, bool sprawdzajSciezkeDezaktywacji)
        {
            foreach (var zadanie in zadania)
            {
                // Zadania aktywne nie mogą miec PowoduBlokady
                if (zadanie.ParametryDynamiczne.TryGetValue("Aktywne", out var aktywne) && bool.Parse(aktywne.ToString()))
                {
                    zadanie.PowodBlokady = null;
                }
            }
        }

        /// <summary>
        /// Patterns are tested in order, so a field implementing both interfaces is treated as a
        /// public cart upload. Any other field type throws InvalidOperationException.
        /// </summary>
        public (TypUploadu, RodzajPliku) GetUploadAndFileType(RegulaCalegoKoszyka cartField) =>
            cartField switch
            {
                ICartFileField field => (TypUploadu.UPLOAD_Z_KOSZYKA, RodzajPliku.PUBLICZNE),
                IWaybillCartField systemField => (TypUploadu.UPLOAD_Z_KOSZYKA_DO_ZAMOWIENIA, RodzajPliku.ZALACZNIK_ETYKIETA),
                _ => throw new InvalidOperationException("Nieznany typ pola koszyka")
            };
        
  
        /// <summary>
        /// Sprawdzi poprawność modułu jeżeli będzie uszkodzony to nie pozwoli mu się wykonać
        /// </summary>
        protected void SprawdzModulyPodWzgledemPoprawnosci()
        {
            // One dictionary of disabled ids is shared across the four families, so a module
            // already found broken is skipped in later checks. ModulySynchronizacji are not
            // checked here. Each broken task is then marked inactive, given its reason path and
            // saved with UpdateOnly on ParametryDynamiczne and PowodBlokady.
            var modulyZdezaktywowane = new Dictionary<long, HashSet<long>>();
            var zadaniaDoAktualizacji = new List<Zadanie>();

            SprawdzModulyBaza(RegulyKoszyka.Select(x => (ModulStworzonyNaPodstawieZadania)x).ToList(), ref zadaniaDoAktualizacji, ref modulyZdezaktywowane);
            SprawdzModulyBaza(ModulyPlatformy.Select(x => (ModulStworzonyNaPodstawieZadania)x).ToList(), ref zadaniaDoAktualizacji, ref modulyZdezaktywowane);
            SprawdzModulyBaza(ActionOnClientProducts.Select(x => (ModulStworzonyNaPodstawieZadania)x).ToList(), ref zadaniaDoAktualizacji, ref modulyZdezaktywowane);
            SprawdzModulyBaza(RegulyPunktowe.Select(x => (ModulStworzonyNaPodstawieZadania)x).ToList(), ref zadaniaDoAktualizacji, ref modulyZdezaktywowane);

            foreach (var zadanie in zadaniaDoAktualizacji)
            {
                UstawParametrDynamiczny(zadanie, nameof(ModulStworzonyNaPodstawieZadania.Aktywne), false);

                var sciezkaDezaktywacji = ZbudujSciezkeDezaktywacji(zadanie.Id, modulyZdezaktywowane);
                zadanie.PowodBlokady = sciezkaDezaktywacji;

                dataAccess.DbORM.UpdateOnly(
                    zadanie,
                    x => new
                    {
                        x.ParametryDynamiczne,
                        x.PowodBlokady
                    },
                    x => x.Id == zadanie.Id);
            }
        }

        /// <summary>
        /// Repeats full passes until a pass finds no new broken module. Already-recorded ids are
        /// skipped, so each module is reported once. The broken module is removed from the cached
        /// family list, which is safe to do during the loop because the caller passes a separate
        /// copy, so the enumerated list is not changed.
        /// </summary>
        protected void SprawdzModulyBaza(List<ModulStworzonyNaPodstawieZadania> moduly, ref List<Zadanie> zadaniaDoAktualizacji, ref Dictionary<long, HashSet<long>> modulyZdezaktywowane)
        {
            var wykonywac = true;
            while (wykonywac)
            {
                wykonywac = false;
                foreach (var modul in moduly)
                {
                    if (modulyZdezaktywowane.ContainsKey(modul.Id))
                        continue;

                    if (SprawdzPoprawnoscModulu(modul, ref modulyZdezaktywowane, ref zadaniaDoAktualizacji).Any())
                    {
                        wykonywac = true;

                        // Usuwanie
                        UsunModulZPrywatnejKolekcji(modul);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ids that make this module broken: its own id when the tester reports any
        /// message, plus the ids returned for any broken condition, gathered recursively. When the
        /// set is non-empty the task is queued for saving and recorded in the dictionary under its
        /// own id; an empty set means the module passed.
        /// </summary>
        protected HashSet<long> SprawdzPoprawnoscModulu(ModulStworzonyNaPodstawieZadania modulZZadania, 
            ref Dictionary<long, HashSet<long>> modulyZdezaktywowane, 
            ref List<Zadanie> zadaniaDoAktualizacji)
        {
            var musiSieWykonywac = false;
            var idZZadan = new HashSet<long>();

            // sprawdzanie czy moduł jest uszkodzony
            var komunikaty = configurationTester.SprawdzPoprawnoscModulu(modulZZadania);

            // A default pair, with both items null, counts as no messages.
            if (!komunikaty.Equals(default))
            {
                if ((komunikaty.Item1 != null && komunikaty.Item1.Any()) || (komunikaty.Item2 != null && komunikaty.Item2.Any()))
                {
                    musiSieWykonywac = true;
                    idZZadan.Add(modulZZadania.Id);
                }
            }

            // sprawdzanie czy któryś z warunków jest uszkodzony
            if (modulZZadania is ModulPosiadajacyWarunki modulPosiadajacyWarumki && modulPosiadajacyWarumki.Warunki != null)
            {
                foreach (var warunek in modulPosiadajacyWarumki.Warunki)
                {
                    var powod = SprawdzPoprawnoscModulu(warunek, ref modulyZdezaktywowane, ref zadaniaDoAktualizacji);
                    if (powod.Any())
                    {
                        musiSieWykonywac = true;
                        idZZadan.UnionWith(powod);
                    }
                }
            }

            if (musiSieWykonywac)
            {
                // A new Zadanie is built from the module's ZadanieBazowe and queued for the
                // deactivation save done by the caller.
                zadaniaDoAktualizacji.Add(new Zadanie(modulZZadania.ZadanieBazowe));
                modulyZdezaktywowane.Add(modulZZadania.Id, idZZadan);
            }

            return idZZadan;
        }

        /// <summary>
        /// Uses the runtime type of the module, so it is removed from every family list that type
        /// belongs to. Removing a module that is not in a list changes nothing.
        /// </summary>
        public void UsunModulZPrywatnejKolekcji(ModulStworzonyNaPodstawieZadania modul)
        {
            var typ = modul.GetType();

            if (typeof(RegulaKoszyka).IsAssignableFrom(typ))
                RegulyKoszyka.Remove(modul as RegulaKoszyka);

            if (typeof(RegulaPunktowa).IsAssignableFrom(typ))
                RegulyPunktowe.Remove(modul as RegulaPunktowa);

            if (typeof(ModulSynchronizacji_KlasaBazowa).IsAssignableFrom(typ))
                ModulySynchronizacji.Remove(modul as ModulSynchronizacji_KlasaBazowa);

            if (typeof(ModulPlatformy).IsAssignableFrom(typ))
                ModulyPlatformy.Remove(modul as ModulPlatformy);

            if (typeof(ActionOnClientProducts).IsAssignableFrom(typ))
                ActionOnClientProducts.Remove(modul as ActionOnClientProducts);
        }

        /// <summary>
        /// Expands the recorded causes into a flat path: one entry for this id with its causes,
        /// then recursively the entries of each cause other than itself. Example: {11:{11},
        /// 10:{11}} for rule 10 gives [{10,[11]}, {11,[11]}]. An id absent from the dictionary
        /// gives an empty list.
        /// </summary>
        protected List<PowodBlokady> ZbudujSciezkeDezaktywacji(long idZadania, Dictionary<long, HashSet<long>> modulyZdezaktywowane)
        {
            var modul = new List<PowodBlokady>();

            if (modulyZdezaktywowane.TryGetValue(idZadania, out var idPrzyczyn))
            {
                modul.Add(new()
                {
                    modulId = idZadania, powodDezaktywacji = idPrzyczyn.ToArray()
                });

                foreach (var idZadaniaPrzyczyny in idPrzyczyn)
                {
                    if (idZadaniaPrzyczyny != idZadania)
                    {
                        var moduly = ZbudujSciezkeDezaktywacji(idZadaniaPrzyczyny, modulyZdezaktywowane);
                        modul.AddRange(moduly);
                    }
                }
            }

            return modul;
        }
        
        /// <summary>
        /// Inserts or overwrites a single ParametryDynamiczne entry.
        /// </summary>
        private static void UstawParametrDynamiczny(Zadanie doDezaktywacji, string pole, object wartosc)
        {
            if (doDezaktywacji.ParametryDynamiczne.ContainsKey(pole))
                doDezaktywacji.ParametryDynamiczne[pole] = wartosc;
            else
                doDezaktywacji.ParametryDynamiczne.Add(pole, wartosc);
        }
        
        /// <summary>
        /// Runs each active platform module once and logs its returned messages. A failure is
        /// logged and the loop goes on, and run times are saved for failed runs too. With no active
        /// module the method logs an error and returns.
        /// </summary>
        public void UruchomModulyPlatformyRazDziennie()
        {
            var modulyPlatformy = PobierzAktywneModuly<ModulPlatformy>();

            if (modulyPlatformy.IsEmpty())
            {
                log.Error("Brak modułów platformy do uruchomienia");
                return;
            }

            log.Warn($"Raz dzienne uruchomienie modułów platformy: {modulyPlatformy.Select(x => x.Id).ToCSV(20)}");

            for (var i = 0; i < modulyPlatformy.Count; i++)
            {
                var startDate = DateTime.Now;
                log.Debug($"Uruchamianie modułu platformy: {modulyPlatformy[i].Id} - nazwa: {modulyPlatformy[i].GetType().Name}");

                try
                {
                    var komunikaty = modulyPlatformy[i].WykonajIZwrocKomunikaty();

                    // Each returned message is appended on its own indented line as [kind] text; a
                    // null result is logged with no message lines.
                    log.Info($"Zakończono uruchomianie modułu platformy: {modulyPlatformy[i].Id} -nazwa: {modulyPlatformy[i].GetType().Name}{string.Concat((komunikaty ?? new KomunikatyLog()).Select(x => $"{Environment.NewLine}  [{x.Rodzaj}] {x.Wiadomosc}"))}");
                }
                catch (Exception ex)
                {
                    log.Error($"Błąd podczas dziennego uruchamiania modułu synchronizacji {modulyPlatformy[i].GetType()} - komunikat: {ex.Message}", ex);
                }

                // Placed after the try/catch so the start and end times are stored whether the
                // module succeeded or threw.
                UpdateModulTimes(modulyPlatformy[i].ZadanieBazowe, startDate, DateTime.Now);
            }
        }

        /// <summary>
        /// Kilku rzeczy:
        /// Jeżeli moduł ma ustaloną przerwę to nie pozwalam zapisać jej niżej niż jest ustalone w atrybucie
        /// </summary>
        /// <param name="obj"></param>
        public void SprawdzPrzerwyDlaZadanSynchronizacji(IList<ZadanieSynchronizacji> obj, IKlient zadajacy)
        {
            foreach (var zadanie in obj)
            {
                // Finds the ElementySynchronizacji member named like the task's kind and reads its
                // PrzerwaElementuSynchronizacjiAttribute. Every member found must carry that
                // attribute for MinimalnaWartoscPrzerwy to be read. A requested break below the
                // minimum is raised to it and logged; for example, a minimum of 15 with a request
                // of 5 stores 15.
                var memberInfo = typeof(ElementySynchronizacji).GetMember(zadanie.TypZadaniaSynchronizacji.ToString()).FirstOrDefault();

                if (memberInfo != default)
                {
                    var minimalnaWartosc = ((PrzerwaElementuSynchronizacjiAttribute)memberInfo.GetCustomAttribute(typeof(PrzerwaElementuSynchronizacjiAttribute), false)).MinimalnaWartoscPrzerwy;

                    var oczekiwanePrzerwa = zadanie.IleMinutCzekacDoKolejnegoUruchomienia;

                    if (oczekiwanePrzerwa < minimalnaWartosc)
                    {
                        zadanie.IleMinutCzekacDoKolejnegoUruchomienia = minimalnaWartosc;

                        log.Error($"Dla elementu sychronizacji o nazwie {zadanie.TypZadaniaSynchronizacji} próbowałeś ustawić wartość: {oczekiwanePrzerwa}, minimalna wartość jaką można ustawić to: {minimalnaWartosc}");
                    }
                }
            }
        }

        /// <summary>
        /// Aktualizuje daty OstatnieUruchomienieStart OstatnieUruchomienieKoniec
        /// </summary>
        /// <param name="modul"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        protected void UpdateModulTimes(Zadanie modul, DateTime startDate, DateTime endDate)
        {
            // Whether the start key exists decides between overwriting and adding both keys;
            // indexer assignment also inserts the end key if only it is missing. The whole task is
            // then saved with AktualizujPojedynczy, not a column-limited update.
            if (modul.ParametryDynamiczne.ContainsKey(_uruchomienieStart))
            {
                modul.ParametryDynamiczne[_uruchomienieStart] = startDate;
                modul.ParametryDynamiczne[_uruchomienieKoniec] = endDate;
            }
            else
            {
                modul.ParametryDynamiczne.Add(_uruchomienieStart, startDate);
                modul.ParametryDynamiczne.Add(_uruchomienieKoniec, endDate);
            }

            dataAccess.AktualizujPojedynczy(modul);
        }

        /// <summary>
        /// A null or empty array throws. Each entry is loaded and saved as it is processed, so an
        /// unknown id throws only after the earlier entries have already been passed to
        /// AktualizujPojedynczy.
        /// </summary>
        public void AktualizujCzasyModulowSynchronizacji(CzasyWykonaniaSynchronizacji[] czasy, IEvrotecHelper helper = null)
        {
            if (czasy == null || czasy.IsEmpty())
                throw new Exception("Pusta tablica wejściowa");

            foreach (var czas in czasy)
            {
                var zadanie = dataAccess.PobierzPojedynczy<Zadanie>(czas.IdSynchronizacji, helper: helper);

                if (zadanie == null)
                    throw new Exception($"Brak zadania o id: {czas.IdSynchronizacji}.");

                UpdateModulTimes(zadanie, czas.OstatnieUruchomienieStart, czas.OstatnieUruchomienieKoniec);
            }
        }

        // KLucz to typ zadania pole bazowe modułów synchronizacji słownikowych
        private Dictionary<Type, (long, string[])> _listaPolSynchronziacji;

        /// <summary>
        /// Builds the map lazily on the first call. With no synchronization modules it stores (0,
        /// null) only for the requested type, and any other type later falls through to default,
        /// which is the same (0, null). Otherwise each module implementing
        /// IKtorePolaSynchonizowacBaza contributes the union of Pola and PolaWymagane; for example,
        /// [A,B] and [B,C] give {A,B,C}. A later module with the same key replaces an earlier one.
        /// </summary>
        public virtual (long, string[]) SynchronizowanePolaDlaTypu(Type typ)
        {
            if (_listaPolSynchronziacji is null)
            {
                _listaPolSynchronziacji = new();

                if (ModulySynchronizacji == null || ModulySynchronizacji.IsEmpty())
                {
                    _listaPolSynchronziacji.Add(typ, (0, null));
                    return (0, null);
                }
                
                foreach (var moduly in ModulySynchronizacji)
                {
                    if (moduly is IKtorePolaSynchonizowacBaza modul)
                    {
                        var hashSetModul = modul.Pola?.ToHashSet() ?? new HashSet<string>();

                        if (modul.PolaWymagane != null && modul.PolaWymagane.Any())
                            hashSetModul.UnionWith(modul.PolaWymagane);

                        // The key is the first generic argument of the module's direct base type,
                        // so that base must be generic; an empty argument array would make the [0]
                        // index throw.
                        var klucz = moduly.GetType().BaseType!.GetGenericArguments()[0];

                        if (_listaPolSynchronziacji.ContainsKey(klucz))
                        {
                            _listaPolSynchronziacji[klucz] = (moduly.Id, hashSetModul.ToArray());
                        }
                        else
                        {
                            _listaPolSynchronziacji.Add(klucz, (moduly.Id, hashSetModul.ToArray()));
                        }
                    }
                }
            }

            if (_listaPolSynchronziacji.TryGetValue(typ, out var value))
                return value;

            return default;
        }

        /// <summary>
        /// Returns false for an empty name or a property the type does not have. It returns true
        /// when no field list exists for the type, leaving id null. Otherwise it sets id to the
        /// module id and returns true only when the field is absent from the list: with list
        /// {Nazwa}, field Nazwa gives false and Opis gives true.
        /// </summary>
        public bool CzyPoleJestSynchronizowane(Type typ, string nazwaPola, out long? id)
        {
            id = null;

            if (string.IsNullOrEmpty(nazwaPola))
                return false;

            var hashSetPolTypu = typ.PropertiesPobierzWszystkie().ContainsKey(nazwaPola);
            if (!hashSetPolTypu)
                return false;

            var sychronizacje = SynchronizowanePolaDlaTypu(typ);

            // (0, null) equals default, so the no-modules case ends here with id still null.
            if (sychronizacje.Equals(default))
                return true;

            if (sychronizacje.Item2 == null)
                return true;

            id = sychronizacje.Item1;
            return !sychronizacje.Item2.Contains(nazwaPola);
        }

        /// <summary>
        /// Existing tasks whose enum member is marked Obsolete go to doUsuniecia. A new task is
        /// created for every non-obsolete ElementySynchronizacji value not already present. A null
        /// input gives an empty doUsuniecia and a task for every non-obsolete value.
        /// </summary>
        public List<ZadanieSynchronizacji> StworzZadaniaSynchronizacji(IList<ZadanieSynchronizacji> obecneZadaniaSychronizatora, out List<ZadanieSynchronizacji> doUsuniecia)
        {
            doUsuniecia = obecneZadaniaSychronizatora?.Where(x => x.TypZadaniaSynchronizacji.GetType().GetMember(x.TypZadaniaSynchronizacji.ToString()).First().GetCustomAttributes<ObsoleteAttribute>().Any()).ToList()
                          ?? new List<ZadanieSynchronizacji>();

            var wynik = new List<ZadanieSynchronizacji>();
            var listaTypow = obecneZadaniaSychronizatora?.Select(x => x.TypZadaniaSynchronizacji).ToHashSet();

            foreach (ElementySynchronizacji element in Enum.GetValues(typeof(ElementySynchronizacji)))
            {
                if (element.GetType().GetMember(element.ToString()).First().GetCustomAttributes<ObsoleteAttribute>().Any())
                    continue;

                if (listaTypow != null && listaTypow.Contains(element))
                    continue;

                var newZadanie = new ZadanieSynchronizacji(element);
                wynik.Add(newZadanie);
            }

            return wynik;
        }

        /// <summary>
        /// Among the matching whole-cart rules that implement IZewnetrznyWalidatorAdresuKoszyka,
        /// returns the one with the lowest ModulKolejnosc, or null when none matches.
        /// </summary>
        public RegulaCalegoKoszyka PobierzZewnetrznyWalidatorAdresuDlaKoszyka(IKoszykiBLL koszyk, IKlient klient)
        {
            return PobierzZadaniaKoszykaKtorePasuja<IZewnetrznyWalidatorAdresuKoszyka>(koszyk, koszyk.Klient(klient)).OrderBy(x => x.ZadanieBazowe.ModulKolejnosc).FirstOrDefault();
        }

        /// <summary>
        /// Takes cached whole-cart rules of group T and uses fresh translated copies for a
        /// non-default language. It keeps those whose criteria hold, checking them with each rule's
        /// own WykluczoneWarunki.
        /// </summary>
        public List<RegulaCalegoKoszyka> PobierzZadaniaKoszykaKtorePasuja<T>(IKoszykiBLL koszyk, IKlient zadajacy)
            where T : IGrupaZadania
        {
            var zaktualizowaneRegulyKoszyka = PobierzRegulyKoszykaNaPodstawieElementuBazowego<RegulaCalegoKoszyka>().Where(x => x is T).ToList();

            if (zadajacy.JezykId != config.JezykIDDomyslny)
                zaktualizowaneRegulyKoszyka = UzupelnijModulOTlumaczenia<RegulaCalegoKoszyka>(zadajacy.JezykId, zaktualizowaneRegulyKoszyka.Select(x => (ModulStworzonyNaPodstawieZadania)x).ToList());

            var zadaniaProszace = new List<RegulaCalegoKoszyka>();
            foreach (var regulaKoszyka in zaktualizowaneRegulyKoszyka)
            {
                if (regulaKoszyka.CzySpelniaKryteria(koszyk, zadajacy, regulaKoszyka.WykluczoneWarunki))
                {
                    // Najwazniejsze po znalezienu reguły trzeba ją wrzucić na black listę żeby ta sama reguła nie uruchomiła się znów sama z siebie
                    koszyk.IdRegulKtoreZostalyUruchomione.Add(regulaKoszyka.Id);
                    zadaniaProszace.Add(regulaKoszyka);
                }
            }

            // The fired-rule set is cleared once all rules are checked, so the ids recorded during
            // the loop, and any that were already in the set, do not survive the call.
            koszyk.IdRegulKtoreZostalyUruchomione.Clear();
            return zadaniaProszace;
        }

        /// <summary>
        /// Saves the tasks first and then refreshes their cached cart rules from the same objects.
        /// </summary>
        public void ZaktualizujRegulyKoszyka(IList<Zadanie> zadania)
        {
            dataAccess.AktualizujListe(zadania);
            ZaktualizujReguleKoszykaWPrywatnejZmiennej(zadania);
        }

        /// <summary>
        /// Aktualizuje reguły w prywatnej zmiennej
        /// </summary>
        protected void ZaktualizujReguleKoszykaWPrywatnejZmiennej(IList<Zadanie> zadania, bool sprawdzajJezyk = true)
        {
            // Only tasks that already have a cached cart rule are refreshed; other ids are
            // ignored. The old rule is removed and replaced only if the rebuild is an active
            // RegulaKoszyka. The list is re-sorted by ModulKolejnosc into a new list object after
            // each task.
            foreach (var zadanie in zadania)
            {
                var regulaKoszyka = RegulyKoszyka.FirstOrDefault(x => x.Id == zadanie.Id);
                if (regulaKoszyka != null)
                {
                    var reguła = moduleManager.ZbudujeObiektModuluZZadania(zadanie, sprawdzajJezyk) as RegulaKoszyka; // Tu się przekazuje null zamiast jezyka ponieważ nie potrzebna nam jest tu inforamcja o tłumaczeniu bezpośrednio tu

                    // Usuwa regułę z prywatnej zmiennej
                    RegulyKoszyka.Remove(regulaKoszyka);

                    if (reguła != null && reguła.Aktywne)
                        RegulyKoszyka.Add(reguła);

                    RegulyKoszyka = RegulyKoszyka.OrderBy(x => x.ZadanieBazowe.ModulKolejnosc).ToList();
                }
            }
        }
         
        /// <summary>
        /// For every basket item, picks the position rules of group T whose criteria match that
        /// item and runs them. Items with at least one match are returned. The method returns false
        /// if any rule failed on any item, with failing rule ids listed per item id. The fired-rule
        /// set is not cleared by this method.
        /// </summary>
        [ExcludeFromCodeCoverage] // Niestety linq nietestowalny
        public bool UruchomRegulyDlaPozycjiKoszyka<T>(IKoszykiBLL koszykKlienta, IKlient zadajacy, List<Komunikat> komunikaty, out Dictionary<long, HashSet<long>> regulyBlokujace, out List<IKoszykPozycja> pozycjeZRegulami)
            where T : IGrupaZadania
        {
            regulyBlokujace = new Dictionary<long, HashSet<long>>();
            var nieBlokowac = true;
            pozycjeZRegulami = new List<IKoszykPozycja>();
            var zaktualizowaneRegulyKoszyka = PobierzRegulyKoszykaNaPodstawieElementuBazowego<RegulaPozycjiKoszyka>().Where(x => x is T).ToList();
            var klient = koszykKlienta.Klient(zadajacy);

            //Uruchamianie reguł dla pozyccji
            foreach (var kp in koszykKlienta.BasketItems)
            {
                // Reguły pasują tyko do konkretnych pozycji
                var regulaPozycjiKoszykaSp = zaktualizowaneRegulyKoszyka.Where(x => x.CzySpelniaKryteria(kp, koszykKlienta, klient)).ToList();
                if (regulaPozycjiKoszykaSp.Any())
                {
                    pozycjeZRegulami.Add(kp);

                    // The &= operator always evaluates its right side, so rules run and messages
                    // are collected for every item even after an earlier failure.
                    nieBlokowac &= WykonajRegulyNaPozycji(kp, koszykKlienta, regulaPozycjiKoszykaSp, klient, ref regulyBlokujace, komunikaty);
                }
            }

            return nieBlokowac;
        }

        /// <summary>
        /// OfType filters by runtime type and drops nulls, returning a new list in the cached
        /// ModulKolejnosc order.
        /// </summary>
        public List<T> PobierzRegulyKoszykaNaPodstawieElementuBazowego<T>()
        {
            return RegulyKoszyka.OfType<T>().ToList();
        }

        /// <summary>
        /// Walidacja regułami danej pozycji
        /// </summary>
        protected bool WykonajRegulyNaPozycji(KoszykPozycje koszykPozycja, IKoszykiBLL koszyk, List<RegulaPozycjiKoszyka> regulyPozycji, IKlient klient, ref Dictionary<long, HashSet<long>> regulyBlokujace, List<Komunikat> komunikaty)
        {
            // Runs the rules in order on one basket item. A thrown exception counts as a failure
            // and adds a danger message. Any failure turns off basket finalization and records the
            // rule id.
            var nieBlokowac = true;
            var idZBlokad = new HashSet<long>();
            foreach (var regulaPozycjiKoszyka in regulyPozycji)
            {
                var spelniaRegulePunkt1 = true;
                
                // The rule id is added to the basket's fired-rule set only once, whatever the
                // rule's result.
                if (!koszyk.IdRegulKtoreZostalyUruchomione.Contains(regulaPozycjiKoszyka.Id))
                    koszyk.IdRegulKtoreZostalyUruchomione.Add(regulaPozycjiKoszyka.Id);

                // A named local function gives the same delegate to += and -=, so exactly this
                // handler is detached afterwards.
                void DodajKomunikat(object sender, DodanieKomunikatuEventArgs args) { komunikaty.AddIfUniqueMessage(args.Komunikat); }

                try
                {
                    regulaPozycjiKoszyka.DodajWiadomosc += DodajKomunikat;
                    spelniaRegulePunkt1 = regulaPozycjiKoszyka.Wykonaj(koszykPozycja, koszyk, klient);
                }
                catch (Exception ex)
                {
                    var msg = $"Nie udało sie uruchomić akcji koszyka id: {regulaPozycjiKoszyka.Id}";
                    komunikaty.Add(new Komunikat(msg, KomunikatRodzaj.danger));
                    log.Error(msg, ex);

                    spelniaRegulePunkt1 = false;
                }
                finally
                {
                    // The rule objects come from the shared cached list, so detaching in finally
                    // keeps handlers from piling up across calls, and messages from going to an
                    // old komunikaty list, even when Wykonaj throws.
                    regulaPozycjiKoszyka.DodajWiadomosc -= DodajKomunikat;
                }

                if (!spelniaRegulePunkt1)
                {
                    nieBlokowac = false;

                    // Blokowanie koszyka
                    koszyk.MoznaFinalizowacKoszyk = false; //wyłączanie możliwości finalizowania koszyka
                    
                    idZBlokad.Add(regulaPozycjiKoszyka.Id);
                }
            }
            
            // Only items with at least one failing rule get an entry, keyed by the item id.
            if (idZBlokad.Any())
                regulyBlokujace.Add(koszykPozycja.Id, idZBlokad);

            return nieBlokowac;
        }

        /// <summary>
        /// Loads non-deleted tasks that have a TypWlasciwy, ordered by ModulKolejnosc, and builds a
        /// module from each. Rules and conditions are routed through SprawdzIDodajRegule into the
        /// rule lists and condition dictionaries, which PrzetworzReguly reads by rule id. Platform
        /// modules and client-product actions are added when SprawdzModul returns them.
        /// </summary>
        public void ZbudujKolekcjeModulowNaPodstawieZadan()
        {
            var uruchomioneZadania = dataAccess.Pobierz<Zadanie>(null,
                    x => !x.Usuniete && x.TypWlasciwy != null, helper: null)
                .Where(x => x.TypWlasciwy != null)
                .OrderBy(x => x.ModulKolejnosc)
                .ToList();

            var regulyPunktowe = new List<RegulaPunktowa>();
            var regulyKoszyka = new List<RegulaKoszyka>();

            var warunkiRegulyKoszyka = new Dictionary<long, List<WarunekRegulyKoszyka>>();
            var warunkiRegulyPunktowej = new Dictionary<long, List<WarunekRegulyPunktowej>>();

            // These lists are replaced at the start of every build. Synchronization tasks are not
            // routed in the loop; that list is taken from the provider afterwards.
            ModulySynchronizacji = new List<ModulSynchronizacji_KlasaBazowa>();
            ModulyPlatformy = new List<ModulPlatformy>();

            ActionOnClientProducts = new List<ActionOnClientProducts>();

            // Starts empty; PrzetworzReguly skips only rule ids already present as keys.
            Dictionary<long, ModulStworzonyNaPodstawieZadania> modulyDoDezaktywacji = new();

            foreach (var zadanie in uruchomioneZadania)
            {
                var modul = moduleManager.ZbudujeObiektModuluZZadania(zadanie, true);

                if (zadanie.TypZadania == TypZadania.REGUŁA_KOSZYKA || zadanie.TypZadania == TypZadania.REGUŁA_KOSZYKA_WARUNEK)
                {
                    SprawdzIDodajRegule<RegulaKoszyka, WarunekRegulyKoszyka>(modul, ref regulyKoszyka, ref warunkiRegulyKoszyka);
                }
                else if (zadanie.TypZadania == TypZadania.REGUŁA_PUNKTOWA || zadanie.TypZadania == TypZadania.REGUŁA_PUNKTOWA_WARUNEK)
                {
                    SprawdzIDodajRegule<RegulaPunktowa, WarunekRegulyPunktowej>(modul, ref regulyPunktowe, ref warunkiRegulyPunktowej);
                }
                else if (zadanie.TypZadania == TypZadania.MODUŁ_PLATFORMY_SPRZEDAŻY)
                {
                    var mp = SprawdzModul<ModulPlatformy>(modul);

                    if (mp != null)
                        ModulyPlatformy.Add(mp);
                }
                else if (zadanie.TypZadania == TypZadania.ACTION_ON_PRODUCT)
                {
                    var actionOnProducts = SprawdzModul<ActionOnClientProducts>(modul);
                    if (actionOnProducts != null)
                    {
                        ActionOnClientProducts.Add(actionOnProducts);
                    }
                }
            }

            ModulySynchronizacji = GetSynchronizationModules();

            // Rules get their conditions before the validity check, so a broken condition can
            // disable its rule. If anything was reactivated, the whole build runs again from the
            // database so the lists reflect the new active states.
            RegulyPunktowe = PrzetworzReguly<RegulaPunktowa, WarunekRegulyPunktowej>(regulyPunktowe, warunkiRegulyPunktowej, ref modulyDoDezaktywacji);
            RegulyKoszyka = PrzetworzReguly<RegulaKoszyka, WarunekRegulyKoszyka>(regulyKoszyka, warunkiRegulyKoszyka, ref modulyDoDezaktywacji);

            //Sprawdzanie czy obiekty są przede wszystkim nadal ważne i prawidlają dostawy itd mogły być uszkodzone
            SprawdzModulyPodWzgledemPoprawnosci();

            if (SprawdzModulyZdezaktywowane())
            {
                ZbudujKolekcjeModulowNaPodstawieZadan();
            }
        }

        /// <summary>
        /// Asks the provider for active synchronization modules only, turning a null or empty
        /// result into a new empty list so callers can iterate it.
        /// </summary>
        private List<ModulSynchronizacji_KlasaBazowa> GetSynchronizationModules()
        {
            var moduly = _synchronizationModuleProvider.GetSynchronizationModulesFromTask(x => x.OnlyActive());

            return moduly.IsNullOrEmpty() ? new List<ModulSynchronizacji_KlasaBazowa>() : moduly;
        }

        /// <summary>
        /// Skips rules whose id is a key in modulyDoDezaktywacji, storing the rule there if the
        /// value was null. Every other rule gets its conditions attached as an array when the
        /// dictionary has an entry for its id, and the result keeps the input order.
        /// </summary>
        protected List<T> PrzetworzReguly<T, TT>(List<T> zadania, Dictionary<long, List<TT>> warunki, ref Dictionary<long, ModulStworzonyNaPodstawieZadania> modulyDoDezaktywacji)
            where T : ModulStworzonyNaPodstawieZadania
            where TT : ModulStworzonyNaPodstawieZadania
        {
            var regulyWynik = new List<T>();

            foreach (var regula in zadania)
            {
                if (modulyDoDezaktywacji.ContainsKey(regula.Id))
                {
                    if (modulyDoDezaktywacji[regula.Id] == null)
                        modulyDoDezaktywacji[regula.Id] = regula;

                    continue;
                }

                // Nakłada wszystkie warunki reguły koszyka
                var modul = regula as ModulPosiadajacyWarunki;
                if (modul != null && warunki.TryGetValue(regula.Id, out var regulyWarunki))
                {
                    modul.Warunki = regulyWarunki.ToArray();
                }

                regulyWynik.Add(regula);
            }

            return regulyWynik.ToList();
        }

        /// <summary>
        /// Each expression selects rows of one TypZadania value by comparing integer values; the
        /// client argument does not enter the expression.
        /// </summary>
        public static Expression<Func<Zadanie_ModulSynchronizacji, bool>> WeryfikatorZadaniaSynchronizacji(IKlient zadajacy) => x => (int)x.TypZadania == (int)TypZadania.MODUŁ_SYNCHRONIZACJI;
        public static Expression<Func<Zadanie_RegulaPunktowa, bool>> WeryfikatorRegulaPunktowa(IKlient arg) => x => (int)x.TypZadania == (int)TypZadania.REGUŁA_PUNKTOWA;
        public static Expression<Func<Zadanie_WarunekRegulyPunktowej, bool>> WeryfikatorWarunekPunktowy(IKlient arg) => x => (int)x.TypZadania == (int)TypZadania.REGUŁA_PUNKTOWA_WARUNEK;
        public static Expression<Func<Zadanie_RegulaKoszyka, bool>> WeryfikatorRegulaKoszyka(IKlient arg) => x => (int)x.TypZadania == (int)TypZadania.REGUŁA_KOSZYKA;
        public static Expression<Func<Zadanie_WarunekRegulyKoszyka, bool>> WeryfikatorWarunekRegulyKoszyka(IKlient arg) => x => (int)x.TypZadania == (int)TypZadania.REGUŁA_KOSZYKA_WARUNEK;
        public static Expression<Func<Zadanie_ModulPlatformy, bool>> WeryfikatorWarunekModulPlatformy(IKlient arg) => x => (int)x.TypZadania == (int)TypZadania.MODUŁ_PLATFORMY_SPRZEDAŻY;
        public static Expression<Func<Task_ActionOnTheClientProduct, bool>> VeryficationOfActionOnClientProducts(IKlient arg) => x => (int)x.TypZadania == (int)TypZadania.ACTION_ON_PRODUCT;
    }
}
