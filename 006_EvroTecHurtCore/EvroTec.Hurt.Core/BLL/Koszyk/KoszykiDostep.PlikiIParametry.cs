/*
 * Serves part of the basket service: finding the newest file uploaded for a basket-wide field,
 * writing single extra values onto a basket, turning an offer basket into an ordinary one, and
 * listing the import methods a client can use to load basket lines from a file. The upload lookup
 * checks the basket first, then the active field rule, then builds a URL-style folder path from
 * the rule's upload type and asks the file provider for the files under it. The value setters
 * parse text into ids where needed and save the basket through UaktualnijKoszyk. The import
 * listing reads the client's last-used method from the profile, drops providers with incomplete
 * metadata or a missing template file, and then applies an optional type filter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using ServiceStack.Common.Extensions;
using EvroTec.Hurt.Core.BLL.Exceptions;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Factories;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    public partial class KoszykiDostep : IKoszykiDostep
    {
        /// <summary>
        /// Returns the most recent file by UploadDate stored under the basket and field folder. A
        /// missing basket, field rule or file raises a NullReferenceException whose message names
        /// the missing id, except that a missing file returns null when throwIfFileDoesNotExist is
        /// false.
        /// </summary>
        public FileDto GetUploadedFile(long cartId, long cartFieldId, IKlient client, bool throwIfFileDoesNotExist = true)
        {
            var basket = GetBasketForUploadFile(client.Id, cartId);

            if (basket == null)
            {
                throw new NullReferenceException($"Nie znaleziono koszyka o podanym ID: {cartId}");
            }

            // SingleOrDefault also throws if more than one active rule shares the requested id.
            var regulaCalegoKoszyka = zadaniaDostep.PobierzAktywneModuly<RegulaCalegoKoszyka>()
                .SingleOrDefault(x => x.Id == cartFieldId);

            if (regulaCalegoKoszyka == null)
            {
                throw new NullReferenceException($"Nie znaleziono pola koszyka o podanym ID: {cartFieldId}");
            }

            (TypUploadu uploadType, RodzajPliku fileType) = zadaniaDostep.GetUploadAndFileType(regulaCalegoKoszyka);

            var path = CreatePath(uploadType, cartId, cartFieldId);

            var file = _fileProvider
                .GetFilesByPaths(path)
                .OrderByDescending(x => x.UploadDate)
                .FirstOrDefault();

            if (file == null && throwIfFileDoesNotExist)
            {
                throw new NullReferenceException($"Nie znaleziono pliku dla koszyka o ID: {cartId} i pola koszyka o ID: {cartFieldId}");
            }

            return file;
        }

        private KoszykBll GetBasketForUploadFile(long clientId, long cartId)
        {
            // The repository lives only for this single read and is disposed when the using block
            // exits.
            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                return repo.Basket.GetBasket(clientId, cartId);
            }
        }

        /// <summary>
        /// Builds a rooted URL-style path: for base "upload", basket 12 and field 5 the result is
        /// "/upload/{upload type name}/12/5". Backslashes that Path.Combine inserts on Windows are
        /// turned into forward slashes.
        /// </summary>
        private string CreatePath(TypUploadu uploadType, long cartId, long cartFieldId)
        {
            var path = Path.Combine(
                "/",
                _uploadProvider.UploadUrlBasePath,
                    uploadType.ToString(),
                    cartId.ToString(),
                    cartFieldId.ToString())
                    .Replace("\\", "/");

            return path;
        }

        /// <summary>
        /// Blank or whitespace-only text gives null, which clears the id field; "42" gives 42; any
        /// other text, such as "abc", throws ExceptionKoszykiDostep naming the value and the field.
        /// </summary>
        private long? SparsujWartoscNaIdDlaPolaKoszyka(string wartosc, string nazwaPola)
        {
            if (string.IsNullOrWhiteSpace(wartosc))
                return null;

            long idAdresu;
            if (long.TryParse(wartosc, out idAdresu))
                return idAdresu;

            throw new ExceptionKoszykiDostep("Błąd w klasie KoszykiDostep podczas parsowania wartości na Id. Niepoprawna wartość '" + wartosc + "' dla pola " + nazwaPola + " koszyka");
        }

        /// <summary>
        /// A null value returns at once without saving. Otherwise the value is treated as a
        /// sequence: passed whole as a string array for an extra parameter keyed by symbol, or
        /// reduced to its first element for one of the built-in basket fields named by modul. Both
        /// branches then save the basket with false as the third argument.
        /// </summary>
        public void UstawDodatkoweParametryKoszyka(KoszykBll koszyk, bool czyElementJestDodatkowymParametrem, string modul, string symbol, object wartosc, IKlient zadajacy)
        {
            if (wartosc == null)
                return;

            if (czyElementJestDodatkowymParametrem)
            {
                DodajDodatkowyParametr(symbol, (wartosc as IEnumerable).Cast<string>().ToArray(), koszyk, zadajacy);
            }
            else
            {
                // Enum.Parse throws when modul is not a name of DodatkowePolaWKoszyku.
                var dodatkowePolaWKoszyku = (DodatkowePolaWKoszyku)Enum.Parse(typeof(DodatkowePolaWKoszyku), modul);
                // Only the first element counts; a null first element yields a null string, which
                // the id fields turn into null.
                string wartoscDodatkowegoParametruWKoszyku = (wartosc as IEnumerable).First()?.ToString();

                switch (dodatkowePolaWKoszyku)
                {
                    case DodatkowePolaWKoszyku.PlatnoscId:
                        koszyk.PlatnoscId = SparsujWartoscNaIdDlaPolaKoszyka(wartoscDodatkowegoParametruWKoszyku, "PlatnoscId");
                        break;
                    case DodatkowePolaWKoszyku.AdresId:
                        koszyk.AdresId = SparsujWartoscNaIdDlaPolaKoszyka(wartoscDodatkowegoParametruWKoszyku, "AdresId");
                        // Adres is cleared together with the new address id.
                        koszyk.Adres = null;
                        break;
                    case DodatkowePolaWKoszyku.MagazynRealizujacy:
                        koszyk.MagazynRealizujacy = wartoscDodatkowegoParametruWKoszyku;
                        break;
                    case DodatkowePolaWKoszyku.KosztDostawyId:
                        koszyk.KosztDostawyId = SparsujWartoscNaIdDlaPolaKoszyka(wartoscDodatkowegoParametruWKoszyku, "KosztDostawyId");
                        break;
                    case DodatkowePolaWKoszyku.MiejsceKosztow:
                        koszyk.MiejsceKosztow = wartoscDodatkowegoParametruWKoszyku;
                        break;
                    case DodatkowePolaWKoszyku.Uwagi:
                        koszyk.Uwagi = wartoscDodatkowegoParametruWKoszyku;
                        break;
                    case DodatkowePolaWKoszyku.CouponCode:
                        koszyk.CouponCode = wartoscDodatkowegoParametruWKoszyku;
                        break;
                    case DodatkowePolaWKoszyku.WaybillFileId:
                        // Unlike the other ids, an unparsable waybill id becomes null instead of
                        // throwing: "7" gives 7, "x" gives null.
                        var wartoscLiczbowa = int.TryParse(wartoscDodatkowegoParametruWKoszyku, out int aux) ? aux : (int?)null;
                        koszyk.WaybillFileId = wartoscLiczbowa;
                        break;
                    // Other enum values leave the basket unchanged, though it is still saved
                    // below.
                    default:
                        break;
                }
            }

            UaktualnijKoszyk(koszyk, zadajacy, false);
        }

        /// <summary>
        /// Base offer prices are refreshed first. Any line whose base offer price differs from the
        /// client price gets the client price fixed as the representative's forced net price, and
        /// the save is told whether any such price was set.
        /// </summary>
        public void ChangeOfferToBasket(IKlient client, long basketId)
        {
            KoszykBll koszyk = GetBasket(client, basketId, null);

            var czyCenyZostalyZmienione = false;
            UstawCeneBazowaOferty(koszyk.BasketItems, koszyk, client.JezykId, client);

            foreach (var pozycja in koszyk.BasketItems)
            {
                if (pozycja.OfertaPozycjaCenaBazowa != pozycja.OfertaPozycjaCenaDlaKlienta)
                {
                    pozycja.WymuszonaCenaNettoPrzedstawiciel = pozycja.OfertaPozycjaCenaDlaKlienta;
                    czyCenyZostalyZmienione = true;
                }
            }

            koszyk.CzyOferta = false;

            UaktualnijKoszyk(koszyk, client, czyCenyZostalyZmienione);
        }

        private Komunikat CreateNotification(string inputNotification, KomunikatRodzaj notificationType, int languageId, params object[] parameters)
        {
            // 0 means no language was given, so the configured default language is used.
            if (languageId == 0)
            {
                languageId = _config.JezykIDDomyslny;
            }

            // The phrase is translated in the WsadToolBll context with its {0}, {1} placeholders
            // filled from parameters.
            return new Komunikat(_translationProvider.Get(inputNotification, MiejsceFrazy.WsadToolBll, languageId, parameters), notificationType);
        }

        /// <summary>
        /// The client profile value TypWczytywaniaZliczarkiDoKoszyka decides which provider is
        /// flagged as selected. The out set lists providers skipped because their template file is
        /// missing; the returned dictionary is keyed by provider name and may be null.
        /// </summary>
        public Dictionary<string, WczytywaniePozycjiKoszykaOpis> PobierzDostepneMetodyWczytywaniaPozycji(IKlient aktualnyKlient,
           out HashSet<string> providerBezPliku,
           string[] filtrProviderow)
        {
            var metodaWczytywania = BllBaza<EvrotecBllCalosc>.PobierzInstancje.ProfilKlienta.PobierzWartosc<string>(aktualnyKlient,
                        TypUstawieniaKlienta.TypWczytywaniaZliczarkiDoKoszyka,
                        null,
                        false);

            var providery = _dynamicModules.DostepneProvidery;

            var dostepneSposobyWczytywania = ZbudujKolekcjeDostepnychProviderow(metodaWczytywania, providery);

            providerBezPliku = dostepneSposobyWczytywania.providerBezPliku;
            return PobierzPrzefiltrowaneMetodyWczytywaniaPozycji(dostepneSposobyWczytywania.mapowanieProwiderowNaOpisy, filtrProviderow);
        }

        private Dictionary<string, WczytywaniePozycjiKoszykaOpis> PobierzPrzefiltrowaneMetodyWczytywaniaPozycji(Dictionary<string, WczytywaniePozycjiKoszykaOpis> mapowanieProwiderowNaOpisy, string[] filtrProviderow)
        {
            var metodyWczytywania = mapowanieProwiderowNaOpisy;

            // A null or empty filter keeps every provider; otherwise only descriptions whose
            // WczytywanyTyp appears in the filter remain.
            if (filtrProviderow != null && filtrProviderow.Any())
            {
                metodyWczytywania = mapowanieProwiderowNaOpisy
                    .Where(x => filtrProviderow.Contains(x.Value.WczytywanyTyp))
                    .ToDictionary(x => x.Key, x => x.Value);
            }

            // An empty result is returned as null, not as an empty dictionary.
            return metodyWczytywania.Any() ? metodyWczytywania : null;
        }

        /// <summary>
        /// Each provider needs a name, a documentation name and a template name, and its template
        /// must exist under HELP\PlikiImport in the application base directory. Providers failing
        /// the metadata check are only logged; those missing the template are logged and also
        /// reported in the returned set.
        /// </summary>
        private (Dictionary<string, WczytywaniePozycjiKoszykaOpis> mapowanieProwiderowNaOpisy, HashSet<string> providerBezPliku) ZbudujKolekcjeDostepnychProviderow(string ostatnioWybranySposobWczytywania, List<(string NazwaProvidera, string WczytywaneRozszerzenia, string nazwaDokumentacjiHtml, string nazwaPlikuWzorcowego)> providery)
        {
            var mapowanieProwiderowNaOpisy = new Dictionary<string, WczytywaniePozycjiKoszykaOpis>();
            var providerWithoutFile = new HashSet<string>();

            for (var licznikPetli = 0; licznikPetli < providery.Count; licznikPetli++)
            {
                var provider = providery[licznikPetli];

                if (string.IsNullOrEmpty(provider.NazwaProvidera) ||
                    string.IsNullOrEmpty(provider.nazwaDokumentacjiHtml) ||
                    string.IsNullOrEmpty(provider.nazwaPlikuWzorcowego))
                {
                    log.Error($"Provider pominięty ponieważ nie zostały uzupełnione wszystkie metadane. Zrzut obiektu: {JSonHelper.Serialize(provider)}");
                    continue;
                }

                var sciezkaPlikuWzorcowego = $"HELP\\PlikiImport\\{provider.nazwaPlikuWzorcowego}";
                if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sciezkaPlikuWzorcowego)))
                {
                    providerWithoutFile.Add(provider.NazwaProvidera);
                    log.Error($"Pomijamy provider wczytywania pozycji do koszyka dla typu: {provider.NazwaProvidera}, ponieważ nie znaleźliśmy pliku wzorcowego: {provider.nazwaPlikuWzorcowego}");
                    continue;
                }

                // With no last-used method, only the provider at index 0 is flagged, and only if
                // it passed the checks above; otherwise the provider whose name equals the stored
                // method is flagged, and none is flagged if no name matches.
                var czyWybranoOstatnioWczytywany = ((string.IsNullOrEmpty(ostatnioWybranySposobWczytywania) && licznikPetli == 0) || ostatnioWybranySposobWczytywania == provider.NazwaProvidera);

                // Extensions are split on commas or semicolons, trimmed and prefixed with a dot:
                // "csv; xlsx" becomes ".csv,.xlsx".
                var rozszerzenia = string.Join(",", provider.WczytywaneRozszerzenia.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => ("." + x.Trim()).Trim()));

                // Dictionary.Add throws if two providers share a name. The last argument is the
                // template path rooted with a backslash, such as "\HELP\PlikiImport\{template
                // name}".
                mapowanieProwiderowNaOpisy.Add(provider.NazwaProvidera, new WczytywaniePozycjiKoszykaOpis(provider.NazwaProvidera, rozszerzenia, provider.nazwaDokumentacjiHtml, czyWybranoOstatnioWczytywany, provider.nazwaPlikuWzorcowego, Path.Combine("\\", sciezkaPlikuWzorcowego)));
            }

            return (mapowanieProwiderowNaOpisy: mapowanieProwiderowNaOpisy, providerBezPliku: providerWithoutFile);
        }
    }
}
