/*
 * Builds a fresh ConfigBLL by running fill-in steps in a fixed order, then checks the result
 * against the app settings. The table-reading steps share one database connection, which
 * HandleDbAction supplies. The language, currency and owner steps each open their own repo wrapper
 * from repoFactory. Language and currency defaults come first, then lookup dictionaries loaded
 * from tables, then stored Ustawienie rows that override properties matched by friendly name. The
 * owner is built last from the wlasciciel_* values those rows may have set. The base-language
 * check runs after the connection step has finished and throws on a mismatch.
 */
using FastMember;
using log4net;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Api.EvrotecApiHelper;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Factories;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Core.RozszerzeniaKlas;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.DaneObiektuAdmina;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Helpers.Refleksja;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class ConfigCreator : IConfigCreator
    {
        private readonly IDbConnectionFactory dbConnectionFactory;
        private readonly IRepoFactory repoFactory;

        /// <summary>
        /// Resolves the logger again on every access instead of holding it in a field.
        /// </summary>
        private ILog Log
        {
            get
            {
                return LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
            }
        }

        public ConfigCreator(IDbConnectionFactory dbConnectionFactory, IRepoFactory repoFactory)
        {
            this.dbConnectionFactory = dbConnectionFactory;
            this.repoFactory = repoFactory;
        }

        public IConfigBLL CreateConfig()
        {
            IConfigBLL konfiguracja = new ConfigBLL();
            HandleDbAction(polaczenieDB =>
            {
                HandleLanguage(konfiguracja);
                HandleCurrency(konfiguracja);
                UstawUstawieniaDomyslne(polaczenieDB, konfiguracja);
                UzupelnijWartosciamiBazy(polaczenieDB, konfiguracja);
                // Must follow UzupelnijWartosciamiBazy, because the owner is assembled from the
                // wlasciciel_* properties that the stored settings have just filled.
                InitializeAppOwner(konfiguracja);
            });
            // Runs outside the connection callback because it only reads the languages already
            // loaded into konfiguracja.
            SprawdzPoprawnoscUstawieniaJezykaGlownego(konfiguracja);
            return konfiguracja;
        }

        /// <summary>
        /// Skipped when BazowyJezyk is empty or missing. Otherwise the symbol is matched
        /// case-insensitively, and the match must be the default language. Example: languages 1
        /// "pl" and 2 "en" with BazowyJezyk "EN" match Id 2, which differs from the default 1
        /// picked by HandleLanguage, so it throws.
        /// </summary>
        private void SprawdzPoprawnoscUstawieniaJezykaGlownego(IConfigBLL konfiguracja)
        {
            string jezykBazowyZKonfiguracji = ConfigurationManager.AppSettings["BazowyJezyk"];
            if (!string.IsNullOrEmpty(jezykBazowyZKonfiguracji))
            {
                var jezykzBazowyId =
                    konfiguracja.JezykiWSystemie.Values.FirstOrDefault(x =>
                        x.Symbol.Equals(jezykBazowyZKonfiguracji, StringComparison.InvariantCultureIgnoreCase));
                if (jezykzBazowyId == null)
                {
                    throw new Exception("Język główny w ustawieniu w pliku - BazowyJezyk- jest ustawiony na język symbol: " +
                                        jezykBazowyZKonfiguracji + " - ale wydaje się nie być takiego języka");
                }
                if (jezykzBazowyId.Id != konfiguracja.JezykIDDomyslny)
                {
                    throw new Exception(
                        $"Język główny w pliku customAppSettings.config 'BazowyJezyk' ustawiony jest na: {jezykBazowyZKonfiguracji} jest inny niż język w konfiguracji (ustawienie język id domyślny): {konfiguracja.JezykIDDomyslny} - musi być ten sam.");
                }
            }
        }

        private void UstawUstawieniaDomyslne(IDbConnection polaczenieDB, IConfigBLL konfiguracja)
        {
            // The favicon path is taken relative to the app base directory with forward slashes
            // turned into backslashes, so "/img/fav.ico" becomes BaseDirectory + "\img\fav.ico".
            // If no such file exists, the path is cleared.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + konfiguracja.SciezkaFavicon.Replace("/", "\\")))
            {
                konfiguracja.SciezkaFavicon = null;
            }
            konfiguracja.JednostkiWSystemie = polaczenieDB.Select<Jednostka>()
                .ToDictionary(x => x.Id, x => x);
            // Only ever sets the flag to true. With an empty FlatCeny table the ConfigBLL default
            // stays.
            if (polaczenieDB.Count<FlatCeny>() > 0)
            {
                konfiguracja.CzyFlatCenyWBazieUzupelniane = true;
            }

            // Takes the first group marked Producencka. With none, the category group id keeps its
            // default.
            var grupaKategoriiProducencka = polaczenieDB.FirstOrDefault<Grupa>(x => x.Producencka);
            if (grupaKategoriiProducencka != null)
            {
                konfiguracja.GrupaKategoriiProduktowProducenckaID = grupaKategoriiProducencka.Id;
            }

            konfiguracja.SlownikMagazynowPoSymbolu = new Dictionary<string, Magazyn>();
            // When two warehouses share a Symbol, the first one read is kept and later ones are
            // dropped. SlownikMagazynowPoId is then built from the same survivors, so a dropped
            // warehouse is missing from both maps.
            foreach (Magazyn mag in polaczenieDB.Select<Magazyn>())
            {
                if (!konfiguracja.SlownikMagazynowPoSymbolu.ContainsKey(mag.Symbol))
                {
                    konfiguracja.SlownikMagazynowPoSymbolu.Add(mag.Symbol, mag);
                }
            }

            konfiguracja.SlownikMagazynowPoId = konfiguracja.SlownikMagazynowPoSymbolu.Values
                .ToDictionary(x => x.Id, x => x);

            konfiguracja.SlownikPoziomowCenowych = polaczenieDB.Select<PoziomCenowy>()
                .ToDictionary(x => x.Id, x => x);

            // Evaluated before UzupelnijWartosciamiBazy runs, so it sees the ZCzegoLiczycGradacje
            // value present at this point, not one loaded from Ustawienie rows.
            if (konfiguracja.ZCzegoLiczycGradacje != null && konfiguracja.ZCzegoLiczycGradacje.Any())
            {
                konfiguracja.GradacjeAktywne = true;
            }
            UstawDostepneZewnetrzneWalidatory(konfiguracja);
        }

        /// <summary>
        /// Replaces the validator map with every type the reflection helper finds for
        /// IZewnetrznyWalidatorAdresow, keyed by friendly name. Dictionary.Add throws if two types
        /// share a friendly name.
        /// </summary>
        public void UstawDostepneZewnetrzneWalidatory(IConfigBLL konfiguracja)
        {
            konfiguracja.ZewnetrzneWalidatoryAdresow = new Dictionary<string, Type>();
            var zewnetrzneWalidatoryAdresowTypes =
                Model.Helpers.Refleksja.PobierzInstancje.PobierzListeKlasDziedziczacychPo(typeof(IZewnetrznyWalidatorAdresow));
            foreach (var type in zewnetrzneWalidatoryAdresowTypes)
            {
                string keyJezykPrgoramu = type.PobierzFriendlyName();
                konfiguracja.ZewnetrzneWalidatoryAdresow.Add(keyJezykPrgoramu, type);
            }
        }

        private void UzupelnijWartosciamiBazy(IDbConnection polaczenieDB, IConfigBLL konfiguracja)
        {
            var wlasciwosciNaPodstawieNazwyWyswietlanej = PobierzPola();
            TypeAccessor accessor = konfiguracja.GetType().PobierzRefleksjaAkcesor();
            // Only rows with a non-null Wartosc are read. A row whose Symbol matches no friendly
            // name is ignored.
            foreach (Ustawienie obiekt in polaczenieDB.Select<Ustawienie>(x => x.Wartosc != null))
            {
                if (wlasciwosciNaPodstawieNazwyWyswietlanej.TryGetValue(obiekt.Symbol, out PropertyInfo wlasciwosc))
                {
                    // The current value is saved first so it can be put back when deserializing
                    // the stored text yields null.
                    object wartoscDomyslnaWlasciwosci = accessor[konfiguracja, wlasciwosc.Name];
                    konfiguracja.UzupelnijPropertisyObiektuNaPodstawiePolZBasySerializowanychJSV(wlasciwosc, obiekt.Wartosc, accessor, out object wartoscPolaPoDeserializacjiZBazy);
                    if (wartoscPolaPoDeserializacjiZBazy == null)
                    {
                        accessor[konfiguracja, wlasciwosc.Name] = wartoscDomyslnaWlasciwosci;
                    }
                }
            }
        }

        /// <summary>
        /// Maps each ConfigBLL property that carries a friendly-name attribute to its display name.
        /// Lookup is case-insensitive, so two names differing only in case make ToDictionary throw.
        /// The ordering has no effect on lookups.
        /// </summary>
        private Dictionary<string, PropertyInfo> PobierzPola() => typeof(ConfigBLL)
            .PropertiesPobierzWszystkie()
            .Select(x => new PoleObiektu_Opis(x.Value))
            .Where(x => x.AtrybutFriendlyName != null)
            .OrderBy(x => x.NazwaWyswietlana)
            .ToDictionary(x => x.NazwaWyswietlana, x => x.Property, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reuses the connection stored under "dbpolaczenie" in the current HTTP request's items
        /// when one is present, and leaves it open for its owner. Otherwise it opens its own
        /// connection and disposes it after the action.
        /// </summary>
        private void HandleDbAction(Action<IDbConnection> dbAction)
        {
            if (HttpContext.Current?.Items["dbpolaczenie"] != null)
            {
                IDbConnection napolaczenieDb = (IDbConnection)HttpContext.Current.Items["dbpolaczenie"];
                dbAction.Invoke(napolaczenieDb);
            }
            else
            {
                using (IDbConnection napolaczenieDb = dbConnectionFactory.OpenDbConnection())
                {
                    dbAction.Invoke(napolaczenieDb);
                }
            }
        }

        private void HandleLanguage(IConfigBLL config)
        {
            var langs = new List<LanguageDto>();
            using (var repoWrapper = repoFactory.GetRepo())
            {
                langs = repoWrapper.Language.GetAll().ToList();
                // An empty language table is seeded with one "pl" row, which is saved and then
                // read back so that the stored Id is used.
                if (!langs.Any())
                {
                    LanguageDto lang = new LanguageDto
                    {
                        Symbol = "pl",
                        Name = "Polski",
                        Culture = "pl"
                    };
                    repoWrapper.Language.Create(lang);
                    repoWrapper.SaveChanges();
                    langs = repoWrapper.Language.GetAll().ToList();
                }
            }

            config.JezykiWSystemie = langs.ToDictionary(x => x.Id);
            // The language with the lowest Id becomes the default.
            config.JezykIDDomyslny = config.JezykiWSystemie.Values
                                                       .OrderBy(x => x.Id).First().Id;
        }

        private void InitializeAppOwner(IConfigBLL config)
        {
            using (IRepoWrapper repoWrapper = repoFactory.GetRepo())
            {
                // Builds an owner only when none is set. NIPEU is "PL" prefixed to the NIP, so NIP
                // "123" gives "PL123".
                if (config.Owner == null)
                {
                    config.Owner = new WlascicielPlatformy
                    {
                        ZarejestrowanyWEU = false,
                        NIP = config.wlasciciel_nip,
                        NIPEU = "PL" + config.wlasciciel_nip,
                        Miasto = config.wlasciciel_adres_miasto,
                        KodPocztowy = config.wlasciciel_adres_kod,
                        UlicaNr = config.wlasciciel_adres_ulica,
                        Nazwa = config.wlasciciel_nazwa,
                        SymbolDoWymianyEDI = config.Wlasciciel_symbol,
                        Email = config.wlasciciel_email,
                        NumerTelefonu = config.wlasciciel_telefon,
                        Iln = config.wlasciciel_iln
                    };
                }
                // A country Id of 0 means no lookup. Otherwise the country is set even on an owner
                // that already existed.
                if (config.WlascicielAdresKraj != 0)
                {
                    config.Owner.Kraj = repoWrapper.Country.GetSingleWithoutTranslation(config.WlascicielAdresKraj);
                }
            }
        }

        /// <summary>
        /// Uses the currency whose ERP symbol is "PLN" as the default. If none exists, one is
        /// created with exchange rate 1, and its Id is read from the DTO after Create.
        /// </summary>
        private void HandleCurrency(IConfigBLL config)
        {
            string defaultCurrencySymbol = "PLN";
            using (var repoWrapper = repoFactory.GetRepo())
            {
                var plnCurrency = repoWrapper.Currency.GetFilteredCurrency(x =>
                {
                    x.FilterByERPSymbol(defaultCurrencySymbol);
                });
                if (plnCurrency != null)
                {
                    config.WalutaIDDomyslna = plnCurrency.Id;
                    return;
                }
                plnCurrency = new Model.Contracts.DTOs.CurrencyDto(defaultCurrencySymbol, defaultCurrencySymbol)
                {
                    ExchangeRate = 1
                };
                repoWrapper.Currency.Create(plnCurrency, true);
                config.WalutaIDDomyslna = plnCurrency.Id;
            }
        }
    }
}
