/*
 * Uses MEF to find plugin exports in the DLLs of a Pluginy folder and all of its subfolders, then
 * builds provider lists from each export's metadata. LoadPlugins must run first: composing the
 * parts fills the three ImportMany arrays, and only then are the basket-import list, the custom
 * discount list and the coupon-value discount list built. The current discount and coupon-value
 * providers are chosen by matching configuration values to metadata identities without regard to
 * case; an unknown configured name throws. WczytajInformacjeOWczytywanychPozycjach picks the
 * import provider for a format, runs it on a stream and turns its exceptions into error messages
 * in the caller's dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;
using log4net;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.FunkcjonalnosciModulowe
{
    public class ModulyDynamiczne : IModulyDynamiczne
    {
        protected ILog _log;
        private IConfigBLL _config;
        #region Rabaty customowe

        /// <summary>
        /// Metadata key that carries a custom discount export's identity; it is compared with the
        /// CustomDiscountProvider configuration value.
        /// </summary>
        private string _identityStringName = "Identity";

        /// <summary>
        /// Filled by ComposeParts during WczytajDostepnePluginy and null before that. Lazy creates
        /// a provider object only when its Value is read, so listing the exports reads metadata
        /// without instantiating them.
        /// </summary>
        [ImportMany]
        public Lazy<ICustomDiscounts, IDictionary<string, object>>[] CustomDiscountProviders { get; set; }
        /// <summary>
        /// Stays null when the configuration names no custom discount provider.
        /// </summary>
        public ICustomDiscounts CurrentDiscountProvider { get; set; }

        public List<(string Klasa, string Nazwa)> AvailableDiscountProviders { get; set; }

        /// <summary>
        /// Exports without the identity key are skipped silently, while those that have it but lack
        /// FriendlyNameAttribute metadata are logged and skipped. Each remaining export adds one
        /// (identity, friendly name) pair.
        /// </summary>
        private void GetCustomDiscounts()
        {
            var providers = new List<(string Klasa, string Nazwa)>();
            foreach (var discount in CustomDiscountProviders)
            {
                if (!discount.Metadata.TryGetValue(_identityStringName, out var identity))
                {
                    continue;
                }
                if (!discount.Metadata.TryGetValue(nameof(FriendlyNameAttribute), out var friendlyName))
                {
                    _log.Error($"Pomijam customowe znajdowanie rabatów dla providera: {identity}.");
                    continue;
                }
                providers.Add((identity.ToString(), friendlyName.ToString()));
            }
            AvailableDiscountProviders = providers;
            // Runs after the list is built, so a configuration error throws only once
            // AvailableDiscountProviders is already set.
            GetCurrentCustomProvider();
        }
        /// <summary>
        /// Matches the configured name case-insensitively under the current culture, so "rabatx"
        /// selects an export whose identity is "RabatX". Reading Value here creates that provider's
        /// instance.
        /// </summary>
        private void GetCurrentCustomProvider()
        {
            if (String.IsNullOrEmpty(_config.CustomDiscountProvider))
                return;
            var provider = CustomDiscountProviders.FirstOrDefault(x =>
                ((string)x.Metadata[_identityStringName]).Equals(_config.CustomDiscountProvider,
                    StringComparison.CurrentCultureIgnoreCase));

            // A configured name that matches no export is treated as fatal rather than leaving the
            // provider null.
            if (provider == null)
                throw new Exception("Unsupported discount provider: " + _config.CustomDiscountProvider);
            CurrentDiscountProvider = provider.Value;
        }

        #endregion

        #region Wczytywanie pozycji koszyka

        private string _typWczytywany = "WczytywanieTyp";

        [ImportMany]
        public Lazy<IWczytywanieKoszyka, IDictionary<string, object>>[] WczytywanieKoszyka { get; set; }
        /// <summary>
        /// Null until PobierzDostepneProvideryWczytywaniaKoszyka runs; each entry is (format,
        /// extension, friendly name, template file name).
        /// </summary>
        public List<(string Format, string Rozszerzenie, string Nazwa, string NazwaPlikuWzorcowego)> DostepneProvidery { get; set; }
        /// <summary>
        /// Because the list holds value tuples, FirstOrDefault returns a default tuple with a null
        /// Format when nothing matches, and the blank-Format check turns that into an exception.
        /// The comparison ignores case under the invariant culture.
        /// </summary>
        public (string Format, string Rozszerzenie, string Nazwa, string NazwaPlikuWzorcowego) PobierzProviderPoTypie(string wczytywanyTyp)
        {
            var providerFormatu = DostepneProvidery.FirstOrDefault(x => x.Format.Equals(wczytywanyTyp, StringComparison.InvariantCultureIgnoreCase));
            if (String.IsNullOrWhiteSpace(providerFormatu.Format))
                throw new Exception("Błąd podczas pobierania formatu wczytywania pozycji koszyka. Format "+wczytywanyTyp+" nie istnieje.");

            return providerFormatu;
        }
        /// <summary>
        /// Chooses the import export whose format metadata equals wczytywanyFormat, ignoring case
        /// under the current culture, and throws when none does. It returns the provider's map from
        /// identifier text to quantity, or null when the provider threw, in which case an error
        /// message has been added to komunikaty. The out set is assigned before parsing, so it is
        /// filled even on failure.
        /// </summary>
        public Dictionary<string, decimal> WczytajInformacjeOWczytywanychPozycjach(string wczytywanyFormat , Stream daneDoPrzetworzenia, ref Dictionary<KomunikatRodzaj , List<Komunikat>> komunikaty , out HashSet<string> poleIndetyfikujaceProdukt)
        {
            var provider = WczytywanieKoszyka.FirstOrDefault(x => ((string)x.Metadata[_typWczytywany]).Equals(wczytywanyFormat, StringComparison.CurrentCultureIgnoreCase));
            if (provider == null)
                throw new Exception("Nieobsługiwany format wczytywania pozycji koszyka: " + wczytywanyFormat);

            // Read before parsing starts; each read of PolaProduktuDoParowania on
            // WczytywanieKoszykaBaza builds a new set.
            poleIndetyfikujaceProdukt = provider.Value.PolaProduktuDoParowania;
            Dictionary<string, decimal> mapaKodNaIlosc = null;
            try
            {
                mapaKodNaIlosc = provider.Value.PobierzDanePozycjiWczytywanych(daneDoPrzetworzenia, ref komunikaty);
            }
            catch (CsvHelper.BadDataException exBad)
            {
                // CsvHelper's BadDataException gets its own handler ahead of the general one, so
                // malformed input produces a message asking the user to check the data, while any
                // other exception produces the critical message.
                _log.Error($"Bląd wczytywania pozycji koszyka, wprowadzono niepoprawne dane:", exBad);
                var komunikat = new Komunikat("Błąd wczytywania pozycji koszyka, sprawdź poprawność danych", KomunikatRodzaj.Blad);
                DodajKomunikat(ref komunikaty, komunikat);
            }
            catch (Exception ex)
            {
                _log.Error($"Bląd wczytywania koszyka:", ex);
                var komunikat = new Komunikat("Krytyczny błąd wczytywania pozycji koszyka, sprawdź poprawność danych lub skonsultuj sie z BOK", KomunikatRodzaj.Blad);
                DodajKomunikat(ref komunikaty, komunikat);
            }
            return mapaKodNaIlosc;
        }

        /// <summary>
        /// Always files the message under KomunikatRodzaj.Blad, creating that list on the first
        /// error and appending to it afterwards; komunikaty must not be null.
        /// </summary>
        private void DodajKomunikat(ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty, Komunikat komunikat)
        {
            if (!komunikaty.ContainsKey(KomunikatRodzaj.Blad))
                komunikaty.Add(KomunikatRodzaj.Blad, new List<Komunikat>{komunikat});
            else
                komunikaty[KomunikatRodzaj.Blad].Add(komunikat);
        }

        private string _rozszerzeniePliku = "RozszerzeniePliku";
        private string _nazwaPlikuWzorcowego = "NazwaPlikuWzorcowego";
        /// <summary>
        /// Builds DostepneProvidery from export metadata. Exports without a format key are skipped
        /// silently; for the others, the friendly name, template file name and extension are
        /// checked in that order, and only the first one missing is logged before the export is
        /// skipped. Metadata values are cast to string, so a non-string value throws here.
        /// </summary>
        public void PobierzDostepneProvideryWczytywaniaKoszyka()
        {
            var providers = new List<(string Format, string Rozszerzenie, string Nazwa, string NazwaPlikuWzorcowego)>();
            foreach (var wczytywanie in WczytywanieKoszyka.ToArray())
            {
                if (!wczytywanie.Metadata.TryGetValue(_typWczytywany, out var identity))
                {
                    continue;

                }
                if (!wczytywanie.Metadata.TryGetValue(nameof(FriendlyNameAttribute), out var friendlyName))
                {
                    _log.Error($"Pomijam wczytywanie pozycji koszyka na podstawie pliku: {identity}, brak atrybutu: {nameof(FriendlyNameAttribute)}.");
                    continue;
                }
                if (!wczytywanie.Metadata.TryGetValue(_nazwaPlikuWzorcowego, out var nazwaPliku))
                {
                    _log.Error($"Pomijam wczytywanie pozycji koszyka na podstawie pliku: {identity}, brak atrybutu: {_nazwaPlikuWzorcowego}.");
                    continue;
                }
                if (!wczytywanie.Metadata.TryGetValue(_rozszerzeniePliku, out var rozszerzenieStr))
                {
                    _log.Error($"Pomijam wczytywanie pozycji koszyka na podstawie pliku: {identity}, brak atrybutu: {_rozszerzeniePliku}.");
                    continue;
                }
                // The tuple order here, format, extension, friendly name, template name, matches
                // the declared element names of DostepneProvidery.
                providers.Add(((string)identity, (string)rozszerzenieStr, (string)friendlyName, (string)nazwaPliku));
            }

            DostepneProvidery = providers;
        }
        #endregion


        private string _katalogPluginow = "Pluginy";
        #region Podstawowe funkcjonalnosci liba
        /// <summary>
        /// Loads nothing by itself; LoadPlugins must be called before the provider lists or the
        /// current providers are used.
        /// </summary>
        public ModulyDynamiczne(ILog log , IConfigBLL config)
        {
            _log = log;
            _config = config;
        }
        /// <summary>
        /// Order matters: the three listing steps iterate the arrays that composition fills. A
        /// configured discount name that matches nothing throws inside GetCustomDiscounts, and then
        /// the coupon-value step does not run.
        /// </summary>
        public void LoadPlugins(string baseAppDirectory)
        {
            WczytajDostepnePluginy(baseAppDirectory);
            PobierzDostepneProvideryWczytywaniaKoszyka();
            GetCustomDiscounts();
            GetCouponValueDiscount();
        }
        /// <summary>
        /// The Pluginy folder must exist under baseDirectoryApp, because listing its subfolders
        /// throws when it does not.
        /// </summary>
        public void WczytajDostepnePluginy(string baseDirectoryApp)
        {

            try
            {
                    var aggregateCatalog = new AggregateCatalog();
                    var directoryPath = Path.Combine(baseDirectoryApp, _katalogPluginow);
                    aggregateCatalog = PobierzWszystkieKatalogiPluginow(aggregateCatalog, directoryPath);
                    var container = new CompositionContainer(aggregateCatalog);
                    // Fills every [ImportMany] property on this instance from the DLLs found in
                    // the catalog.
                    container.ComposeParts(this);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds a *.dll catalog for directoryPath and then one for every folder beneath it. For
        /// example, Pluginy/A/B yields three catalogs: Pluginy, Pluginy/A and Pluginy/A/B. It
        /// returns the same catalog instance it was given.
        /// </summary>
        public AggregateCatalog PobierzWszystkieKatalogiPluginow(AggregateCatalog aggregateCatalog , string directoryPath)
        {

            aggregateCatalog.Catalogs.Add(new DirectoryCatalog(directoryPath, "*.dll"));

            var katalogi = Directory.GetDirectories(directoryPath);
            int iloscPodkatalogow = katalogi.Length;
            WyciagnijWszystkiePodkatalogi(katalogi, iloscPodkatalogow, ref aggregateCatalog);

            return aggregateCatalog;
        }

        /// <summary>
        /// Walks the tree depth-first, adding each folder's catalog before descending into it;
        /// recursion depth equals the nesting depth of the folders.
        /// </summary>
        private void WyciagnijWszystkiePodkatalogi(string[] katalogi, int iloscKatalogow, ref AggregateCatalog aggregateCatalog)
        {
            foreach (var katalog in katalogi)
            {
                var podkatalogi = Directory.GetDirectories(katalog);
                // Overwrites the incoming count with this folder's own subfolder count, which
                // serves only to stop the recursion at leaf folders.
                iloscKatalogow = podkatalogi.Length;
                aggregateCatalog.Catalogs.Add(new DirectoryCatalog(katalog, "*.dll"));
                if (iloscKatalogow != 0)
                    WyciagnijWszystkiePodkatalogi(podkatalogi, iloscKatalogow, ref aggregateCatalog);
            }
        }
        #endregion

        #region Wartosc rabatu providers

        private string _couponValueDiscountIdentityStringName = "CouponValueDiscountIdentity";

        [ImportMany]
        public Lazy<ICouponValueDiscountProvider, IDictionary<string, object>>[] CouponValueDiscountProviders { get; set; }
        /// <summary>
        /// Stays null when the CouponValueDiscountProvider configuration value is empty.
        /// </summary>
        public ICouponValueDiscountProvider CouponValueDiscountProvider { get; set; }

        public List<(string Klasa, string Nazwa)> AvailableCouponValueDiscountProviders { get; set; }

        /// <summary>
        /// Follows the same pattern as GetCustomDiscounts but uses its own identity key, and then
        /// picks the current coupon-value provider.
        /// </summary>
        private void GetCouponValueDiscount()
        {
            var providers = new List<(string Klasa, string Nazwa)>();
            foreach (var discount in CouponValueDiscountProviders)
            {
                if (!discount.Metadata.TryGetValue(_couponValueDiscountIdentityStringName, out var identity))
                {
                    continue;
                }
                if (!discount.Metadata.TryGetValue(nameof(FriendlyNameAttribute), out var friendlyName))
                {
                    // Same log text as for custom discounts, so entries from the two lists read
                    // alike apart from the identity.
                    _log.Error($"Pomijam customowe znajdowanie rabatów dla providera: {identity}.");
                    continue;
                }
                providers.Add((identity.ToString(), friendlyName.ToString()));
            }
            AvailableCouponValueDiscountProviders = providers;
            GetCurrentCouponValueDiscountProvider();
        }
        /// <summary>
        /// Matches the configured name case-insensitively against the coupon-value identity
        /// metadata and throws when nothing matches.
        /// </summary>
        private void GetCurrentCouponValueDiscountProvider()
        {
            if (String.IsNullOrEmpty(_config.CouponValueDiscountProvider))
                return;

            var provider = CouponValueDiscountProviders.FirstOrDefault(x =>
                ((string)x.Metadata[_couponValueDiscountIdentityStringName]).Equals(_config.CouponValueDiscountProvider, StringComparison.CurrentCultureIgnoreCase));

            if (provider == null)
                throw new Exception("Unsupported discount provider: " + _config.CouponValueDiscountProvider);

            CouponValueDiscountProvider = provider.Value;
        }
        #endregion
    }
}
