/*
 * Finalizes a shopping basket into an order, builds the user-facing messages that follow basket
 * changes, and validates and stores the basket's additional fields. FinalizacjaKoszyka either
 * hands the basket to the subaccount service for acceptance or calls FinalizujKoszyk.
 * FinalizujKoszyk runs the basket tasks, checks coupons, saves the order, runs the after-save
 * tasks and then updates stock, deletes the basket and clears per-client state.
 * WygenerujKomunikaty turns the lists of changed positions into translated messages plus current
 * quantities. DodajDodatkowyParametr resolves a field by symbol and passes the values through
 * WalidujDodatkowePoleKoszyka before storing them on the basket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Core.BLL.Enums.LinieFormularzaWartosci;
using EvroTec.Hurt.Core.BLL.Exceptions;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Interfaces;


namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    public partial class KoszykiDostep : IKoszykiDostep
    {
        /// <summary>
        /// The stock provider is called only when the ZamowieniaTworzRezerwacje setting is on;
        /// otherwise stock is left untouched.
        /// </summary>
        private void AktualizujStany(
            Zamowienie zamowienie,
            List<ZamowieniaProduktyBLL> zamowioneProdukty)
        {
            if (_config.ZamowieniaTworzRezerwacje)
            {
                this.productStockProvider.AktualizujStany(zamowienie, zamowioneProdukty);
            }
        }

        private void UsunPartie(IKoszykiBLL koszyk, IKlient aktualnyKlient)
        {
            // The PartiaId values go into a set, so repeated values collapse, e.g. positions with
            // values 7, 7 and 9 give {7, 9}. The provider is skipped when no position has a value.
            var partieIds = koszyk.PobierzPozycje(x => x.PartiaId.HasValue).Select(x => x.PartiaId).ToHashSet();
            if (partieIds.Any())
            {
                this.productStockProvider.UsunPartie(partieIds);
            }

        }
        /// <summary>
        /// Returns the saved order's id. The steps run in a fixed order: blocking tasks and coupon
        /// checks come before anything is written, and cleanup of the basket, lots, limits cache
        /// and currency setting comes only after the order is saved.
        /// </summary>
        private long FinalizujKoszyk(
          IKoszykiBLL koszyk,
          IKlient aktualnyKlient,
          EvroTec.Hurt.Model.Interfaces.IKlient przedstawiciel)

        {

            // A false result aborts finalization with an exception. The message lists the blocking
            // action ids when there are any, and otherwise the flattened ids held in the values of
            // the products dictionary.
            if (!this.WykonajZadaniaNaKoszyku<IZadaniePoFinalizacji>(koszyk, aktualnyKlient, out List<long> actionsThatBlockFinalization,
                out Dictionary<long, HashSet<long>> products))
            {
                if (actionsThatBlockFinalization.Any())
                {
                    throw new ExceptionKoszykiDostep("Nie można finalizować zamówienia - sprawdz czy wymagane dane są podane. Blokujące akcje id: " + string.Join(", ", actionsThatBlockFinalization));
                }
                throw new ExceptionKoszykiDostep("Nie można finalizować zamówienia - sprawdz czy wymagane dane są podane. Blokujące akcje id: " + string.Join(", ", products.SelectMany(x => x.Value)));
            }

            // Runs before the order is saved on the lines below, so any exception raised here
            // leaves no order behind.
            this._couponCodeProvider.CheckCouponAvailabilityDuringBasketFinalization(koszyk, aktualnyKlient);

            var zamowienie = this.StworzJakoZamowienie(koszyk, przedstawiciel, aktualnyKlient, out List<ZamowieniaProduktyBLL> produktyWSpisieZamowienia);
            // The id returned by the save is written back onto the order, so the after-save tasks,
            // points purchase and stock update all see the persisted id.
            zamowienie.Id = this.zamowieniaDostep.AktualizujZamowienia(zamowienie, produktyWSpisieZamowienia);

            // Only SavedOrderTask rules that also implement IZadaniePoZapisieZamowienia are kept
            // for the after-save step.
            List<SavedOrderTask> zadaniaDlaZamowienia = this.zadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<SavedOrderTask>().Where(task => task is IZadaniePoZapisieZamowienia).ToList();

            this.WykonajZadaniaNaZamowieniu<IZadaniePoZapisieZamowienia>(zamowienie, aktualnyKlient, zadaniaDlaZamowienia);

            // This client is reused twice: for the statistics event and, at the end, as the owner
            // of the currency setting that gets removed.
            var nadrzednyKlient = koszyk.Klient(aktualnyKlient);

            WywolajZdarzenieStatystykNaPodstawieHistoriiZmianStatusowKoszyka(koszyk, aktualnyKlient, nadrzednyKlient, zamowienie);

            KupZaPunkty(koszyk, zamowienie, aktualnyKlient);

            AktualizujStany(zamowienie, produktyWSpisieZamowienia);

            // The basket record is deleted here, but the in-memory koszyk is still read by the
            // later steps for the one-time address, lots and KlientId.
            this.daneDostep.UsunPojedynczy<EvroTec.Hurt.Core.ModelBLL.KoszykBll>(koszyk.Id);

            this.WykonajCzynnosciDlaAdresuJednorazowego(koszyk, aktualnyKlient);

            UsunPartie(koszyk, aktualnyKlient);

            this._subaccountAccess.WyczyscCacheLimityKlienta(koszyk.KlientId, aktualnyKlient, przedstawiciel);

            // Removes the client's WalutaWybrana setting, passing null as the last argument.
            this.profilKlientaDostep.UsunWartosc(nadrzednyKlient, TypUstawieniaKlienta.WalutaWybrana, null);

            return zamowienie.Id;
        }

        /// <summary>
        /// Only a KoszykBll instance can be sent for acceptance; any other IKoszykiBLL
        /// implementation is always finalized directly. When the basket goes to acceptance, no
        /// order is created, zamowienieId is 0, and the returned text says so.
        /// </summary>
        public string FinalizacjaKoszyka(IKoszykiBLL koszyk, IKlient aktualnyKlient, IKlient aktualnyPrzedstawiciel, out long zamowienieId)

        {
            bool wyslanoDoAkceptacji = false;

            if (koszyk is KoszykBll kosz && this._subaccountAccess.WyslijKoszykDoAkceptacji(kosz, aktualnyKlient))
            {
                zamowienieId = 0;
                wyslanoDoAkceptacji = true;
            }
            else
            {
                zamowienieId = FinalizujKoszyk(koszyk, aktualnyKlient, aktualnyPrzedstawiciel);
            }

            if (!wyslanoDoAkceptacji)
            {
                return "Twoje zamówienie zostało wysłane";
            }

            return "Twoje zamówienie zostało wysłane do akceptacji";
        }

        /// <summary>
        /// The basket's own cost place wins when it is not empty. Otherwise the requesting client's
        /// cost place is used only if that client has exactly one available. With zero, null or,
        /// for example, two entries, the result is null.
        /// </summary>
        private string UstawMiejsceKosztow(
                    IKoszykiBLL koszyk, IKlient requestingClient)
        {
            if (!string.IsNullOrEmpty(koszyk.MiejsceKosztow))
            {
                return koszyk.MiejsceKosztow;
            }

            var dostepneMkDlaRealizujacego = requestingClient.Subkonta_DostepneMiejscaKosztow;
            if (dostepneMkDlaRealizujacego.IsNullOrEmpty() || dostepneMkDlaRealizujacego.Count != 1)
            {
                return null;
            }

            return dostepneMkDlaRealizujacego.First().Value;
        }
        /// <summary>
        /// Every message takes its display time from configuration and stores its kind as the enum
        /// name text. The kind defaults to Ostrzezenie.
        /// </summary>
        private OdpowiedzKoszykaDlaPozycji StworzOdpowiedz(string tekst, KomunikatRodzaj typ = KomunikatRodzaj.Ostrzezenie)
            => new OdpowiedzKoszykaDlaPozycji
            {
                CzasWyswietlania = _config.CzasWyswietlaniaKoszyka,
                Tekst = tekst,
                Typ = typ.ToString()
            };

        /// <summary>
        /// ToList makes the translations happen when the method is called, not when the result is
        /// enumerated.
        /// </summary>
        private IEnumerable<OdpowiedzKoszykaDlaPozycji> KomunikatyOZmienionychIlosciach(int jezyk, IEnumerable<IKoszykPozycja> zmienioneIlosci)
            => zmienioneIlosci.Select(
                poz => StworzOdpowiedz(_translationProvider.Get("Zmieniono ilość pozycji {0}", MiejsceFrazy.Sklep, jezyk, poz.Produkt.Nazwa), KomunikatRodzaj.Tekst)).ToList();

        private IEnumerable<OdpowiedzKoszykaDlaPozycji> KomunikatyOPrzekroczonychLimitach(int jezyk, IEnumerable<IKoszykPozycja> przekroczoneLimity)
            => przekroczoneLimity.Select(
                poz => StworzOdpowiedz(_translationProvider.Get("Przekroczono dostępny limit zakupowy produktu {0}", MiejsceFrazy.Sklep, jezyk, poz.Produkt.Nazwa), KomunikatRodzaj.Tekst)).ToList();

        /// <summary>
        /// Returns an empty list when the InfoPrzekroczoneStany setting is off, even if positions
        /// exceeded stock. Each message shows the product name, its IloscLaczna and the base unit
        /// name.
        /// </summary>
        private IEnumerable<OdpowiedzKoszykaDlaPozycji> KomunikatyOPrzekroczonychStanach(int jezyk, IEnumerable<IKoszykPozycja> przekroczoneStany)
        {
            var odp = new List<OdpowiedzKoszykaDlaPozycji>();
            if (_config.InfoPrzekroczoneStany)
            {
                odp.AddRange(przekroczoneStany.Select(
                        poz => StworzOdpowiedz(_translationProvider.Get("Przekroczono stan produktu {0} <br /> Dostępna ilość: {1} {2}", MiejsceFrazy.Sklep, jezyk, poz.Produkt.Nazwa, poz.Produkt.IloscLaczna, poz.Produkt.JednostkaPodstawowa.Nazwa), KomunikatRodzaj.Tekst)));
            }
            return odp;
        }

        /// <summary>
        /// A null result gives a single warning asking for a page refresh. Otherwise messages are
        /// added in this order: popups and the modal for added positions, then stock, limit and
        /// quantity-change messages. All four lists must be non-null, since Any is called on each.
        /// </summary>
        public OdpowiedzKoszyk WygenerujKomunikaty(int jezyk, IKoszykiBLL result, List<IKoszykPozycja> przekroczoneStany, List<IKoszykPozycja> przekroczoneLimity, List<IKoszykPozycja> zmienioneIlosci, List<IKoszykPozycja> pozycjeDodawane, IKlient aktualnyKlient)
        {
            if (result == null)
            {
                var msg = _translationProvider.Get("Nie udało się dodać do koszyka produktów. Proszę odświeżyć stronę.", MiejsceFrazy.Sklep, jezyk);
                return new OdpowiedzKoszyk { Odpowiedzi = new List<OdpowiedzKoszykaDlaPozycji>() { StworzOdpowiedz(msg, KomunikatRodzaj.Ostrzezenie) } };
            }
            // Collects every product id that got a message; the set keeps a product that appears
            // in several lists only once in Pozycje.
            var productIdsWithMessages = new HashSet<long>();

            var odpowiedzi = new List<OdpowiedzKoszykaDlaPozycji>();
            if (pozycjeDodawane.Any())
            {
                // Each added product with a non-empty PopupKomunikat gets its own Popup message
                // ahead of the single "Dodano do koszyka" modal.
                foreach (var item in pozycjeDodawane.Where(x => !string.IsNullOrEmpty(x.Produkt.PopupKomunikat)))
                {
                    odpowiedzi.Add(StworzOdpowiedz(item.Produkt.PopupKomunikat, KomunikatRodzaj.Popup));
                }

                var msg = _translationProvider.Get("Dodano do koszyka", MiejsceFrazy.Sklep, jezyk);
                odpowiedzi.Add(StworzOdpowiedz(msg, KomunikatRodzaj.Modal));
                productIdsWithMessages.UnionWith(pozycjeDodawane.Select(x => x.ProduktId));
            }

            if (przekroczoneStany.Any())
            {
                odpowiedzi.AddRange(KomunikatyOPrzekroczonychStanach(jezyk, przekroczoneStany));
                productIdsWithMessages.UnionWith(przekroczoneStany.Select(x => x.ProduktId));
            }
            if (przekroczoneLimity.Any())
            {
                odpowiedzi.AddRange(KomunikatyOPrzekroczonychLimitach(jezyk, przekroczoneLimity));
                productIdsWithMessages.UnionWith(przekroczoneLimity.Select(x => x.ProduktId));
            }
            if (zmienioneIlosci.Any())
            {
                odpowiedzi.AddRange(KomunikatyOZmienionychIlosciach(jezyk, zmienioneIlosci));
                productIdsWithMessages.UnionWith(zmienioneIlosci.Select(x => x.ProduktId));
            }

            var pozycje = new List<AktualneIlosci>();

            if (productIdsWithMessages.Any() && result != null)
            {
                var quantities = result.ProductsIdsVsQuantities;
                foreach (var productId in productIdsWithMessages)
                {
                    // Products that have a message but no entry in ProductsIdsVsQuantities are
                    // left out of Pozycje rather than reported with a zero quantity.
                    if (quantities.ContainsKey(productId))
                    {
                        pozycje.Add(new AktualneIlosci { ProduktId = productId, Ilosc = quantities[productId] });
                    }
                }
            }

            return new OdpowiedzKoszyk { Odpowiedzi = odpowiedzi, Pozycje = pozycje };
        }

        /// <summary>
        /// Resolves the field by symbol, validates the values (which may rewrite wartosci[0] for
        /// date fields) and stores the same array on the basket. Entries are keyed by IdModulu, so
        /// a second call for the same field replaces the earlier value.
        /// </summary>
        public void DodajDodatkowyParametr(string symbol, string[] wartosci, IKoszykiBLL koszyk, IKlient zadajacy)
        {
            if (koszyk.DodatkoweParametry == null)
            {
                koszyk.DodatkoweParametry = new Dictionary<long, Core.BLL.Web.DodatkowePoleKoszyka>();
            }

            // Fields with a blank Symbol are dropped, so they can never be matched or listed in
            // the error message.
            var listaDostepnychPol = this.PobierzDodatkowPolaKoszyka(koszyk, zadajacy, false).SelectMany(x => x.Pola)
                .Where(x => !x.Symbol.IsNullOrWhiteSpace());

            // Matching ignores case. SingleOrDefault throws if two fields differ only in case, and
            // returns null when none matches, which triggers the not-found exception below.
            var poleKoszyka = listaDostepnychPol.SingleOrDefault(x => String.Equals(x.Symbol, symbol, StringComparison.OrdinalIgnoreCase));
            poleKoszyka.ExceptionIfNull(new ObjectNotFoundException(symbol, "BasketAdditionalPropertyKey",
                "Given additional property key [" + symbol + "] was not found in defined additional properties of basket. Actual defined basket properties you can write: " + string.Join(", ", listaDostepnychPol.Select(x => x.Symbol + " (" + x.Opis + ")"))));

            WalidujDodatkowePoleKoszyka(wartosci, poleKoszyka);

            var dodKoszyk = new Core.BLL.Web.DodatkowePoleKoszyka
            {
                Symbol = symbol,
                WybraneWartosci = wartosci,
                IdModulu = poleKoszyka.IdModulu,
                TypPolaKoszyka = poleKoszyka.TypPolaKoszyka
            };

            koszyk.DodatkoweParametry[poleKoszyka.IdModulu] = dodKoszyk;
        }

        /// <summary>
        /// A blank pattern skips the check. Otherwise each value must match, and the first value
        /// that fails throws with the field's own error text, or a default text that includes the
        /// pattern. Regex.IsMatch accepts a match anywhere in the value unless the pattern is
        /// anchored.
        /// </summary>
        private void WalidujDodatkowePoleKoszykaRegex(string[] fieldValues, Core.BLL.Web.DodatkowePoleKoszyka extraBasketField)
        {
            string regex = extraBasketField.WalidatorPola;

            if (String.IsNullOrWhiteSpace(regex))
                return;

            foreach (string kvValue in fieldValues)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(kvValue, regex) == false)
                {
                    string message = extraBasketField.KomunikatBleduWalidatora.IsNullOrWhiteSpace() ? "Regex validation failed. Regex pattern: " + regex : extraBasketField.KomunikatBleduWalidatora;
                    throw new RegexValidationException(kvValue, extraBasketField.Symbol, message);
                }
            }
        }

        /// <summary>
        /// Allowed options are returned only for SelektorWielokrotny fields that have a non-empty
        /// parameter dictionary. In every other case the list is empty, which callers treat as no
        /// restriction.
        /// </summary>
        public List<string> PobierzOpcjeDodatkowychPolKoszyka(
            TypDodatkowegoPolaKoszykowego typPola,
            Dictionary<string, object> kluczDodatkowegoPolaVsWartosc)
        {
            List<string> result = new List<string>();

            if (kluczDodatkowegoPolaVsWartosc == null || !kluczDodatkowegoPolaVsWartosc.Any())
            {
                return result;
            }

            if (typPola != TypDodatkowegoPolaKoszykowego.SelektorWielokrotny)
            {
                return result;
            }

            // If the Wartosci key is missing, SingleOrDefault yields a default pair whose Value is
            // null; that, or a value of any type other than List<string>, gives an empty list.
            result = kluczDodatkowegoPolaVsWartosc
                .SingleOrDefault(x => x.Key == DodatkoweParametryKontrolki.Wartosci.ToString())
                .Value as List<string> ?? new List<string>();

            return result;
        }

        /// <summary>
        /// Checks run in this order: at least one value, a single value unless MultiWybor is set,
        /// allowed options, Tak/Nie, date rules, and finally the regex.
        /// </summary>
        private void WalidujDodatkowePoleKoszyka(string[] wartosci, Core.BLL.Web.DodatkowePoleKoszyka poleKoszyka)
        {
            if (wartosci.IsNullOrEmpty())
            {
                throw new Model.Exceptions.ImpossibleOperationException(poleKoszyka.Symbol, "BasketAdditionalPropertyKey", "Given values of basket additional property are not useful. There should be at least one value.");
            }
            if (wartosci.Length > 1 && !poleKoszyka.MultiWybor)
            {
                throw new Model.Exceptions.ImpossibleOperationException(poleKoszyka.Symbol, "BasketAdditionalPropertyKey", "This additional property does not allow multi values. There should be only one value in array.");
            }

            List<string> dozwoloneWartosci = PobierzOpcjeDodatkowychPolKoszyka(poleKoszyka.TypPola, poleKoszyka.DodatkoweParametryKontrolki);

            if (dozwoloneWartosci.Any())
            {
                foreach (string wartosc in wartosci)
                {
                    if (!dozwoloneWartosci.Contains(wartosc))
                    {
                        throw new Model.Exceptions.ImpossibleOperationException(wartosc, "BasketAdditionalPropertyValue", "Given additional property value was not found in allowed values of property. Key: " + poleKoszyka.Symbol + ". Value: " + wartosc + ".");
                    }
                }
            }

            var decisions = new List<string>() { "Tak", "Nie" };
            // Only the first value is checked, and case is ignored, so "tak" and "NIE" both pass.
            if (poleKoszyka.TypPola == TypDodatkowegoPolaKoszykowego.SelektorTakNie && !(decisions.Contains(wartosci[0], StringComparer.OrdinalIgnoreCase)))
            {
                throw new Model.Exceptions.ImpossibleOperationException(poleKoszyka.Symbol, "BasketAdditionalPropertyKey", "This additional property allow only values 'Tak' or 'Nie'.");
            }

            if (poleKoszyka.TypPola == TypDodatkowegoPolaKoszykowego.SelektorDaty)
            {
                const string dateFormat = "yyyy-MM-dd";

                // DateTime.TryParse uses the current culture, so which strings are accepted
                // depends on the server's culture settings.
                if (!DateTime.TryParse(wartosci[0], out DateTime selectedDate))
                {
                    throw new Model.Exceptions.ImpossibleOperationException(poleKoszyka.Symbol, "BasketAdditionalPropertyKey", $"This additional property allows only date value. Parsing from string '{wartosci[0]}' to date failed.");
                }

                // A missing key leaves the raw value null. A value that is present but not a
                // string makes the casts below throw InvalidCastException.
                poleKoszyka.DodatkoweParametryKontrolki.TryGetValue(DodatkoweParametryKontrolki.DataMinimalna.ToString(), out object minDateRaw);
                poleKoszyka.DodatkoweParametryKontrolki.TryGetValue(DodatkoweParametryKontrolki.DataMaksymalna.ToString(), out object maxDateRaw);

                var minDate = HandleDateRange((string)minDateRaw);
                var maxDate = HandleDateRange((string)maxDateRaw);

                // Both bounds are inclusive: a date equal to the minimum or maximum is accepted.
                if (selectedDate < minDate || selectedDate > maxDate)
                {
                    throw new Model.Exceptions.ImpossibleOperationException(poleKoszyka.Symbol, "BasketAdditionalPropertyKey", $"This additional property allows only date from range: {minDate.ToString(dateFormat)} - {maxDate.ToString(dateFormat)}.");
                }

                poleKoszyka.DodatkoweParametryKontrolki.TryGetValue(DodatkoweParametryKontrolki.WykluczoneDni.ToString(), out object excludedDaysRaw);

                // The setting is a comma-separated list of integers mapped to DayOfWeek with
                // Sunday as 0, so "0,6" excludes Sunday and Saturday. Empty entries are skipped, a
                // null setting excludes nothing, and a non-numeric entry makes int.Parse throw
                // FormatException.
                var excludedDaysOfWeek = ((string)excludedDaysRaw ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => (DayOfWeek)int.Parse(x)).ToList();

                if (excludedDaysOfWeek.Contains(selectedDate.DayOfWeek))
                {
                    throw new Model.Exceptions.ImpossibleOperationException(poleKoszyka.Symbol, "BasketAdditionalPropertyKey", $"Given day '{selectedDate.DayOfWeek}' is excluded from usage. Excluded days: {string.Join(", ", excludedDaysOfWeek)}.");
                }

                // Rewrites the caller's array in place to the yyyy-MM-dd form, dropping any time
                // part, so the stored value and the regex check below both use the normalized
                // date.
                wartosci[0] = selectedDate.ToString(dateFormat);
            }

            this.WalidujDodatkowePoleKoszykaRegex(wartosci, poleKoszyka);
        }
    }
}
