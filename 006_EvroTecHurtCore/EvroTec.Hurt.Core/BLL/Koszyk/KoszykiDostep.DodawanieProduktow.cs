/*
 * Adds products to a basket, updates its positions and assembles the extra fields and messages
 * shown with it. Basket rules come from zadaniaDostep: they decide which extra fields apply and
 * which actions run after a product is added. SprawdzIDodajProduktDoKoszyka checks the whole
 * request first. It then adds each entry through a DodajProduktDoKoszyka overload that also takes
 * a language id, checks the collected individualization values together and builds one response.
 * The ref-list DodajProduktDoKoszyka marks the basket as being edited, adds and classifies the
 * position, runs the after-add actions and saves, clearing WEdycji in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.BLL.Web;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using ServiceStack.Text;
using EvroTec.Hurt.Core.Contracts.Builders;
using EvroTec.Hurt.Core.Contracts.Providers;
using IndividualizationDto = EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction.IndividualizationDto;

namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    public partial class KoszykiDostep : IKoszykiDostep
    {
        /// <summary>
        /// Builds a map from rule Id to client-facing name for active whole-basket rules in the
        /// extra-fields group that are system or own fields; rules with a null or empty name are
        /// left out, and a repeated Id would make Add throw.
        /// </summary>
        public Dictionary<long, string> PobierzSlownikIdVsNazwaDodatkowegoPolaKoszyka()
        {
            var polaWlasnePasujaceDoKoszyka = zadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<RegulaCalegoKoszyka>().
                                                            Where(x => x.GrupaReguly == GrupaRegulyKoszyka.DodatkowePolaKoszyka &&
                                                                       x.Aktywne &&
                                                                       (x is IPoleSystemoweKoszyka || x is IPoleWlasneKoszyka)).ToArray();

            var slownikIdVsNazwa = new Dictionary<long, string>();
           
            foreach (var poleWlasne in polaWlasnePasujaceDoKoszyka)
            {
                var nazwa = string.Empty; 
                
                // The system-field interface is tested first, so a rule implementing both
                // interfaces gets its system-field name.
                if (poleWlasne is IPoleSystemoweKoszyka)
                {
                    nazwa = ((IPoleSystemoweKoszyka)poleWlasne).NazwaDlaKlienta;
                }
                else
                {
                    nazwa = ((IPoleWlasneKoszyka)poleWlasne).NazwaDlaKlienta;
                }

                if(!string.IsNullOrEmpty(nazwa))
                {
                    slownikIdVsNazwa.Add(poleWlasne.Id, nazwa);
                }
            }

            return slownikIdVsNazwa;
        }

        /// <summary>
        /// Metoda zwracajaca dodatkowe pola koszyka dla wskazanego koszyka
        /// </summary>
        /// <param name="koszyk">Koszyk</param>
        /// <param name="zadajacy">Zadajacy</param>
        /// <param name="czyDoladowacPolaSystemowe">Czy w zwracanej liscie ma byc doladowane pola systemowe koszyka</param>
        public DodatkowePolaKoszykaPogrupowane[] PobierzDodatkowPolaKoszyka(IKoszykiBLL koszyk, IKlient zadajacy, bool czyDoladowacPolaSystemowe = false)
        {
            // A HashSet is used so that the optional union below keeps a rule matched by both
            // queries only once.
            var reguly = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IPoleWlasneKoszyka>(koszyk, zadajacy).ToHashSet();

            if (czyDoladowacPolaSystemowe)
            {
                var systemoweReguly = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IPoleSystemoweKoszyka>(koszyk, zadajacy);
                reguly = reguly.Union(systemoweReguly).ToHashSet();
            }

            var polaDoZwrocenia = new Dictionary<PozycjaNaWidokuKoszyka, List<DodatkowePoleKoszyka>>();

            foreach (var regulaTej in reguly)
            {
                DodatkowePoleKoszyka poleKoszyka = null;
                var regexPola = string.Empty;
                var regexKomunikat = string.Empty;

                // Validator data is read before the type branches, so both system and own fields
                // carry the regex and its error message.
                if (regulaTej is IPoleKoszykaWalidator walidowalne)
                {
                    regexPola = walidowalne.WalidatorPola;
                    regexKomunikat = walidowalne.KomunikatBleduWalidatora;
                }

                if (regulaTej is IPoleSystemoweKoszyka poleSystemowe)
                {
                    poleKoszyka = new DodatkowePoleKoszyka(poleSystemowe, regulaTej, regexPola, regexKomunikat);
                }
                else if (regulaTej is IPoleWlasneKoszyka poleWlasne)
                {
                    // Own fields take the client's stored answer from the basket by rule Id; with
                    // nothing stored the answer passed on is null.
                    var wlasne = koszyk.PobierzDodatkowyParemetr(regulaTej.Id);
                    var odpowiedz = wlasne?.WybraneWartosci;

                    poleKoszyka = new DodatkowePoleKoszyka(poleWlasne, regulaTej, odpowiedz, regexPola, regexKomunikat);
                    
                    // A delivery-method field is dropped unless the basket's delivery has the
                    // PunktOdbioruQPunkt parameter; a basket with no Delivery compares null to
                    // that value, so the field is dropped too.
                    if (poleKoszyka.TypPola == TypDodatkowegoPolaKoszykowego.SposobDostawy && koszyk.Delivery?.DodatkowyParametrSposobuDostawy != DodatkowyParametrSposobuDostawy.PunktOdbioruQPunkt)
                    {
                        continue;
                    }
                }

                // Stays null for a rule that is neither a system nor an own field, and such a rule
                // is then ignored.
                if (poleKoszyka != null)
                {
                    // Groups fields by view position, creating the list the first time a position
                    // appears.
                    if (!polaDoZwrocenia.TryGetValue(poleKoszyka.Pozycja, out var polaNaDanejPozycji))
                    {
                        polaNaDanejPozycji = new List<DodatkowePoleKoszyka>();
                        polaDoZwrocenia.Add(poleKoszyka.Pozycja, polaNaDanejPozycji);
                    }

                    polaNaDanejPozycji.Add(poleKoszyka);
                }
            }

            // Fields inside each group are sorted by Kolejnosc, while the groups keep the
            // dictionary's enumeration order.
            return polaDoZwrocenia.Select(x => new DodatkowePolaKoszykaPogrupowane() { Pozycja = x.Key, Pola = x.Value.OrderBy(y => y.Kolejnosc).ToArray() }).ToArray();
        }

        /// <summary>
        /// Metoda zwracajaca komunikaty dla koszyka na podstawie jego pozycji, wybranego sposobu dostawy i platnosci oraz wyliczonych sposobow dostawy
        /// </summary>
        public Komunikat[] PobierzKomunikatyDlaKoszyka(
            bool saPozycje, ISposobDostawy dostawa, ISposobPlatnosci platnosc, IEnumerable<Komunikat> komunikaty, List<ISposobDostawy> dostawy, int languageId)
        {
            // Copies the incoming messages, so the caller's sequence is not changed and its
            // messages come first.
            var komunikatyDoZwrocenia = new List<Komunikat>(komunikaty);

            // Delivery and payment information messages are added only when the basket has
            // positions.
            if (saPozycje)
            {
                if (!string.IsNullOrEmpty(dostawa?.Komunikat))
                {
                    komunikatyDoZwrocenia.Add(CreateNotification(dostawa.Komunikat, KomunikatRodzaj.Informacyjny, languageId, KomunikatAutor.Reguly_Koszyka, dostawa.KomunikatPozycja));
                }

                if (!string.IsNullOrEmpty(platnosc?.Komunikat))
                {
                    komunikatyDoZwrocenia.Add(CreateNotification(platnosc.Komunikat, KomunikatRodzaj.Informacyjny, languageId, KomunikatAutor.Reguly_Koszyka, platnosc.KomunikatPozycja));
                }
            }

            // Each computed delivery adds a warning whether or not there are positions, e.g.
            // description "A" with message "B" gives "A - B", even when the message itself is
            // empty.
            if (dostawy != null && dostawy.Any())
            {
                foreach (var wartoscDostawy in dostawy)
                {
                    var komunikatKoszykaDostawy = $"{wartoscDostawy.OpisDostawy} - {wartoscDostawy.Komunikat}";
                    komunikatyDoZwrocenia.Add(CreateNotification(komunikatKoszykaDostawy, KomunikatRodzaj.Ostrzezenie, languageId, KomunikatAutor.Reguly_Koszyka, wartoscDostawy.KomunikatPozycja));
                }   
            }

            return komunikatyDoZwrocenia.ToArray();
        }

        #region ZaktualizujKoszyk
        /// <summary>
        /// Metoda aktualizujaca pozycje koszyka na podstawie przekazanej listy
        /// </summary>
        /// <param name="listaPozycjiDoAktualizacji">Lista obiektowPozycji jakie chcemy zaaktualizowac</param>
        /// <param name="aktualnyKoszyk">Koszyk na ktorym mialaby zostac przeprowadzona modyfikacja</param>
        /// <param name="zadajacy">Wlasciciel koszyka, jako ze koszyk moglby byc edytowany przez pracownika</param>
        public void ZaktualizujKoszyk(List<KoszykPozycje> listaPozycjiDoAktualizacji, KoszykBll aktualnyKoszyk, IKlient zadajacy)
        {
            // Collects whether anything changed, so the basket is saved once at the end and not at
            // all when nothing differs.
            var czyZmodyfikowano = false;
            foreach (var par in listaPozycjiDoAktualizacji)
            {
                // Service positions can't be updated here, and an Id matching no other position is
                // silently skipped.
                var pozycja = aktualnyKoszyk.PobierzPozycje(x => x.TypPozycji != TypPozycjiKoszyka.Uslugi).FirstOrDefault(x => x.Id == par.Id);
                if (pozycja != null)
                {
                    if (pozycja.Ilosc != par.Ilosc || pozycja.JednostkaId != par.JednostkaId)
                    {
                        // The requested quantity goes through the quantity check with the new
                        // unit, so the stored amount may differ from what was asked; JednostkaId
                        // must have a value or .Value throws.
                        pozycja.Ilosc = _basketProductQuantityCheckService.SprawdzIlosc(pozycja.Produkt, par.JednostkaId.Value,
                            par.Ilosc);
                        pozycja.JednostkaId = par.JednostkaId;
                        czyZmodyfikowano = true;
                    }

                    if (par.Indywidualizacja != null)
                    {
                        foreach (var indywidualizacjaWartosc in par.Indywidualizacja)
                        {
                            // Only individualizations already on the position can change their
                            // value; an unknown IndywidualizacjaID aborts the whole update with an
                            // exception, and positions changed before it are not saved.
                            var znalezionaIndywidualizacja = pozycja.Indywidualizacja
                                .FirstOrDefault(x => x.IndywidualizacjaID == indywidualizacjaWartosc.IndywidualizacjaID);

                            if (znalezionaIndywidualizacja == null)
                            {
                                throw new Exception("Proba dodania indywidualizacji której nie było na pozycji. W razie problemu proszę o kontakt z Jackiem.");
                            }

                            var nowaIndywidualizacja = indywidualizacjaWartosc.Wartosc;
                            // A null stored value always counts as a change; otherwise the sets
                            // are compared without regard to order.
                            if (znalezionaIndywidualizacja.Wartosc == null ||
                                !znalezionaIndywidualizacja.Wartosc.SetEquals(nowaIndywidualizacja))
                            {
                                znalezionaIndywidualizacja.Wartosc = nowaIndywidualizacja;
                                czyZmodyfikowano = true;
                            }
                        }
                    }
                }
            }

            if (czyZmodyfikowano)
            {
                UaktualnijKoszyk(aktualnyKoszyk, zadajacy, true);
            }
        }
        #endregion

        public ParametryIlosciProduktu PobierzParametryIlosciProduktu(IProduktKlienta produkt, IEvrotecHelper evrotecHelper, out string komunikat, bool ukryjJednostki, bool ukryjdodawanie = false, bool? dodawanieTekstowe = null, TypPozycjiKoszyka typPozycji = TypPozycjiKoszyka.Produkt)
        {
            // The default message is what the caller gets when the product is null or hidden,
            // since the short-circuit then skips MoznaDodacDoKoszyka, which otherwise overwrites
            // it through its out parameter.
            komunikat = "Produkt spoza Twojej oferty standardowej";
            
            if (produkt == null || !produkt.Widoczny ||!produktyBazowe.MoznaDodacDoKoszyka(produkt,out komunikat,out _))
            {
                return null;
            }

            // Units are shown only when neither the global setting nor the caller hides them.
            var czyDodacJednostkiMiary = !_config.UkryjJednostkiMiary && !ukryjJednostki;

            // Button parameters are always built for the Produkt position type, whatever
            // typPozycji is passed, with the "Dodaj do koszyka" and "W koszyku" labels.
            var przyciskiDodawania = PobierzParametryPrzyciskowDodawania(evrotecHelper.AktualnyKoszyk, produkt.Id, TypPozycjiKoszyka.Produkt, evrotecHelper.AktualnyKlient, evrotecHelper.AktualnyJezyk.Id, dodawanieTekstowe, "Dodaj do koszyka", "W koszyku");

            // With ukryjdodawanie set, null is passed instead of the buttons, while
            // MoznaDodawacDoKoszyka is still set to true.
            return new ParametryIlosciProduktu(produkt, klienciDostep.OdwrotnaKolejnoscSortowaniaJednostek(evrotecHelper.AktualnyKlient), typPozycji, 
                ukryjdodawanie ? null : przyciskiDodawania, czyDodacJednostkiMiary)
            {
                MoznaDodawacDoKoszyka = true,
            };
        }

        /// <summary>
        /// Metoda dodajaca produkty do koszyka
        /// </summary>
        /// <param name="koszyk">Koszyk na ktory maja zostac dodane produkty</param>
        /// <param name="klient">Wlasciciel koszyka</param>
        /// <param name="parametryDoAktualizacji">Parametry dla tworzonej pozycji w koszyku (ilosc i indywidualizacja)</param>
        /// <param name="przekroczoneStany">Lista pozycji gdzie wystapilo przekroczenie stanow magazynowych</param>
        /// <param name="przekroczoneLimity">Lista pozycji gdzie wystapilo przekroczenie limitow magazynwych</param>
        /// <param name="nowe">Lista produktow dostepnych tylko na zamowienie ktore zostaly dodane</param>
        /// <param name="zmienioneilosci">Lista pozycji gdzie planowanie dodania wymaga zmiany ilosci dopozycji</param>
        /// <param name="dodane">Lista pozycji ktore maja zostac dodane</param>
        public void DodajProduktDoKoszyka(KoszykBll koszyk, IKlient klient, KoszykPozycje parametryDoAktualizacji, 
            ref List<IKoszykPozycja> przekroczoneStany, ref List<IKoszykPozycja> przekroczoneLimity, ref List<IProduktKlienta> nowe, 
            ref List<IKoszykPozycja> zmienioneilosci, ref List<IKoszykPozycja> dodane)
        {
            // Any exception is passed on unchanged; the finally block resets WEdycji, so the
            // basket is not left in the editing state after a failure.
            try
            {
                KoszykWEdycji(koszyk);

                var test = DodajPozycje(koszyk, parametryDoAktualizacji, klient);

                // Sorts the result of the add into the caller's ref lists: added, changed
                // quantities, exceeded stock, exceeded limits and new products.
                SprawdzPozycje(koszyk, test, klient, ref dodane, ref zmienioneilosci, ref przekroczoneStany, ref przekroczoneLimity, ref nowe);

                koszyk.DataModyfikacji = DateTime.Now;

                // After-add actions run before the save, so any changes they make to the basket
                // are stored by UaktualnijKoszyk.
                InvokeActionAfterAddingProduct(koszyk, klient);

                UaktualnijKoszyk(koszyk, klient, true);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                koszyk.WEdycji = false;
            }
        }

        public void InvokeActionAfterAddingProduct(KoszykBll basket, IKlient basketClient)
        {
            // Runs every rule matching this basket and client that implements
            // IActionAfterAddingProduct, in the order they are returned.
            var zadaniaAkcjaPoDodaniuProduktu = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IActionAfterAddingProduct>(basket, basketClient);
            foreach (var akcja in zadaniaAkcjaPoDodaniuProduktu)
            {
                akcja.Wykonaj(basket, basketClient);
            }
        }

        /// <summary>
        /// Metoda sprawdzajaca i dodajaca produkt do koszyka
        /// </summary>
        /// <param name="produktyDoDodania">Parametry identyfikujace produkt, jego ilosc i jednostke</param>
        /// <param name="koszyk">Koszyk na ktorym ma zostac wykonana operacja</param>
        /// <param name="klient">Wlasciciel koszyka</param>
        /// <param name="jezykId">Id jezyka na ktorym bedzie generowana odpowiedz</param>
        /// <returns>Obiektowa odpowiedz zawierajaca komunikaty o tym czy produkty moga zostac dodane do koszyka</returns>
        public OdpowiedzKoszyk SprawdzIDodajProduktDoKoszyka(ParametryDodawaniaProduktuDoKoszyka[] produktyDoDodania, KoszykBll koszyk, IKlient klient, int jezykId)
        {
            // A null or empty request is rejected before any basket work starts.
            if (produktyDoDodania == null || !produktyDoDodania.Any())
            {                
                throw new Exception("Nie przekazano żadnych pozycji do dodania w koszyku");
            }

            // Every entry is checked before any is added, so one bad entry rejects the whole
            // request and leaves the basket untouched.
            foreach (var par in produktyDoDodania)
            {
                if (par.IdProduktu == 0)
                {
                    throw new Exception("Brak Id produktu");
                }

                if (par.Ilosc < 0) //tutaj akurat mogla by byc dobra ilosc z celowym 0
                {
                    throw new Exception($"Błędna ilość dla produktu {par.IdProduktu}");
                }

                // A missing unit and a unit Id of 0 are both rejected.
                if (!par.IdJednostki.HasValue || par.IdJednostki == 0)
                {
                    throw new Exception($"Brak Id jednostki miary dla produktu {par.IdProduktu}");
                }
            }

            var przekroczoneStany = new List<IKoszykPozycja>();
            var przekroczoneLimity = new List<IKoszykPozycja>();
            var nowe = new List<IProduktKlienta>();
            var zmienioneIlosci = new List<IKoszykPozycja>();
            var dodane = new List<IKoszykPozycja>();
            var odpowiedzi = new List<OdpowiedzKoszykaDlaPozycji>();

            var czyIstniejaPowiazaneIndywidualizacje = false;
            Dictionary<int, IndividualizationDto> slownikDostepnychIndywidualkacji = null;

            // Active individualizations are loaded once, and only when at least one entry carries
            // individualizations; otherwise the dictionary stays null.
            if (produktyDoDodania.FirstOrDefault(x => x.Indywidualizacje != null) != null)
            {
                slownikDostepnychIndywidualkacji = _individualizationProvider.GetAllActiveIndividualizations().ToDictionary(x => x.Id, x => x);
            }

            builder.BasketItems(koszyk, klient);

            var wartosciIndywidualizacji = new List<IndividualizationValue>();
            foreach (var produkt in produktyDoDodania)
            {
                // The shared lists and the per-product responses collect results from every entry;
                // the returned position Id is null when no position is available for
                // individualization values.
                var potencjalnyIdPozycji = DodajProduktDoKoszyka(koszyk, klient, jezykId, produkt, 
                    ref czyIstniejaPowiazaneIndywidualizacje, odpowiedzi, ref przekroczoneStany, ref przekroczoneLimity, ref nowe, ref zmienioneIlosci, ref dodane);

                // Values are gathered only for entries that got a position Id and have a non-empty
                // individualization list.
                if (potencjalnyIdPozycji != null && !produkt.Indywidualizacje.IsNullOrEmpty())
                {
                    GetIndividualizationValues(potencjalnyIdPozycji.Value, ref wartosciIndywidualizacji, produkt, slownikDostepnychIndywidualkacji);
                }
            }

            // All collected values are checked in one call after every product has been added.
            if(!wartosciIndywidualizacji.IsNullOrEmpty())
            {
                _individualizationProvider.CheckBasketIndividualizationValues(wartosciIndywidualizacji);
            }

            // Messages are built from the lists shared by all entries, and the per-product
            // responses are appended after them; CzyModal is true when there is any response.
            var zwracanaOdpowiedz = WygenerujKomunikaty(jezykId, koszyk, przekroczoneStany, przekroczoneLimity, zmienioneIlosci, dodane, klient);

            zwracanaOdpowiedz.Odpowiedzi.AddRange(odpowiedzi);
            zwracanaOdpowiedz.CzyModal = zwracanaOdpowiedz.Odpowiedzi.Any();
            return zwracanaOdpowiedz;
        }
    }
}
