/*
 * Turns a shopping cart into a new order object and its list of order lines, and also covers
 * related cart operations: creating and rejecting carts, listing fulfilment warehouses, listing
 * free gifts and building add-to-cart button data. StworzJakoZamowienie does the main work. It may
 * first add a delivery charge line to the cart, then copies header fields, resolves warehouses and
 * calls PrzepiszPolaZKoszykaDoZamowienia for the ERP extra fields. After that it converts each
 * cart item into an order line and runs per-line tasks, then sums the totals and runs whole-order
 * tasks. The cart is changed along the way: a delivery line may be added, representative prices
 * may be cleared and the ERP field dictionary is filled.
 */
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Web;
using EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    public partial class KoszykiDostep : IKoszykiDostep
    {
        /// <summary>
        /// Returns the order header and hands back the built lines through pozycje; the caller
        /// receives both without anything being persisted here.
        /// </summary>
        public Zamowienie StworzJakoZamowienie(IKoszykiBLL koszyk, IKlient przedstawiciel, IKlient zadajacy, out List<ZamowieniaProduktyBLL> pozycje)
        {
            var result = new Zamowienie();
            var klient = koszyk.Klient(zadajacy);
            var individualizationProducts = GetIndividualizationProducts(koszyk, klient);
            // The delivery line is added to the cart only when a delivery is chosen and the cart
            // does not opt out; it is added before the item loop below runs.
            if (koszyk.Delivery != null && !koszyk.NieDodawajDostawyDoKoszyka)
            {
                
                // jest ustawiona dostawa, dodajmy ją jako pozycję w koszyku.

                if (koszyk.Delivery.ProduktDostawy != null)
                {
                    // The delivery cost is priced for the requesting client; a cost of zero or
                    // less adds no line, so free delivery never shows up as an order position.
                    decimal koszt = koszyk.Delivery.WyliczCene(zadajacy,koszyk);

                    if (koszt > 0)
                    {
                        // The identifiers are set both in the copied template and again on the
                        // resulting item, and the cost is forced as the net price of a single
                        // unit.
                        var pozycja = new KoszykPozycje(new KoszykPozycje()
                        {
                            ProduktId = koszyk.Delivery.ProduktDostawy.Id,
                            JednostkaId = koszyk.Delivery.ProduktDostawy.JednostkaPodstawowa.Id,
                            ProduktBazowyId = koszyk.Delivery.ProduktDostawy.Id
                        });
                        pozycja.Produkt = new ProduktKlienta(koszyk.Delivery.ProduktDostawy, zadajacy);
                        pozycja.ProduktId = koszyk.Delivery.ProduktDostawy.Id;
                        pozycja.Ilosc = 1;
                        pozycja.JednostkaId = koszyk.Delivery.ProduktDostawy.JednostkaPodstawowa.Id;
                        
                        pozycja.DataDodania = DateTime.Now;
                        pozycja.KoszykId = koszyk.Id;
                        pozycja.WymuszonaCenaNettoModul = koszt;
                        koszyk.DodajPozycjeDoKoszyka(pozycja, zadajacy);

                    }
                }
                else
                {
                    // A delivery with no delivery product is treated as a configuration error and
                    // aborts order creation entirely.
                    throw new Exception("Błąd kosztu dostawy, próba dodania niepoprawnego produktu " + koszyk.KosztDostawyId);
                }
            }
            // The delivery name and pickup point are copied even when the delivery line itself was
            // skipped by NieDodawajDostawyDoKoszyka.
            if (koszyk.Delivery != null)
            {
                result.NazwaDostawy = koszyk.Delivery.OpisDostawy;
                // SingleOrDefault throws if more than one extra parameter has the pickup-point
                // type; a null parameter dictionary gives null through the conditional access and
                // leaves the code unset.
                var punktOdbioru = koszyk.DodatkoweParametry?.Values
                    .SingleOrDefault(x => x.TypPolaKoszyka == SymboleModulowKoszyka.KodPunktuOdbioruyDostaw);
                if (punktOdbioru != null)
                    result.KodPunktuOdbioru = punktOdbioru.Wartosc;
            }

            var klientDokumentu = koszyk.Klient(zadajacy);

            // UkryjAdresy suppresses the address even when the cart has one.
            if (koszyk.Adres != null && !koszyk.UkryjAdresy)
            {
                result.Adres = new AddressInOrder(koszyk.Adres);
            }
            result.KlientId = koszyk.KlientId;
            result.MiejsceKosztow = UstawMiejsceKosztow(koszyk, zadajacy);           
            result.Klient = klientDokumentu;
            result.walutaB2b = koszyk.BasketCurrency.NameB2B;
            // An empty customer order number is stored as null rather than as an empty string.
            result.NumerWlasnyZamowieniaKlienta = string.IsNullOrEmpty(koszyk.NumerZamowienia) ? null : koszyk.NumerZamowienia;
            result.PoziomCenyId = klient.PoziomCenowyId;
            // Remarks left by the rule processing take precedence; otherwise the plain cart
            // remarks are used, with null turned into an empty string.
            if (koszyk.UwagiPoPrzetworzeniuRegulKoszyka != null)
            {
                // stara obsługa regulek - nie powinna się wykonywać, ale gdyby jakieś się wykonał, dodajemy je tutaj do uwag
                result.Uwagi = koszyk.UwagiPoPrzetworzeniuRegulKoszyka.ReplaceHexadecimalSymbols();
            }
            else
            {
                // nowa obsługa regulek, regulki modyfikują obiekt koszyka i na tym obiekcie uwagi, zapisujemy zwykłe uwagi
                result.Uwagi = (koszyk.Uwagi??"").ReplaceHexadecimalSymbols();
            }

            if (koszyk.IdRegulKtoreZostalyUruchomione != null)
            {
                result.IdRegulKtoreZostalyUruchomione = koszyk.IdRegulKtoreZostalyUruchomione.ToArray();
            }

            result.IdSposobuPlatnosciErp = koszyk.Payment?.IdPlatnoscErp;
            result.DataUtworzenia = DateTime.Now;
            result.StatusId = -100;
            result.WalutaId = koszyk.BasketCurrency.Id;
            result.TerminDostawy = koszyk.TerminDostawy;

            // Zdefiniowanie magazynu realizującego
            Magazyn magazyn = ZwrocMagazynRealizujacyDlaKoszyka(koszyk, zadajacy);
            // A missing warehouse does not stop the order; it is logged and the field is left
            // unset.
            if (magazyn == null)
            {
                log.Error($"Brak możliwości zdefiniowania magazynu realizującego dla koszyka - koszyk ma ustawiony magazyn realizujący: {koszyk.MagazynRealizujacy}. Zapisujemy zamówienie bez magazynu realizującego.");
            }
            else
            {
                result.MagazynRealizujacy = magazyn.Symbol;
            }

            // The warehouse for MM is kept only if its symbol exists in the configured warehouse
            // dictionary; unknown symbols are logged and dropped.
            if (!string.IsNullOrEmpty(koszyk.MagazynDlaMm))
            {
                if (_config.SlownikMagazynowPoSymbolu.ContainsKey(koszyk.MagazynDlaMm))
                {
                    result.MagazynDlaMm = koszyk.MagazynDlaMm;
                }
                else
                {
                    log.Error(
                        $"Wybrany magazyn o symbolu: [{koszyk.MagazynDlaMm}] dla mm-ek nie istniej na platformie. Stworzymy zamówienie BEZ ustawienia magazynu MM");
                }
            }

            result.KategoriaZamowienia = koszyk.KategoriaZamowienia;

            PrzepiszPolaZKoszykaDoZamowienia(koszyk, przedstawiciel, ref result, klient);

            //     Pobierz regulki koszyka które zostały stworzene na bazie zadania - po te, które mają typ regulki - zadanie po stworzeniu zamówienia 

            result.DefinicjaDokumentuErp = koszyk.DefinicjaDokumentuERP;

            pozycje = new List<ZamowieniaProduktyBLL>();
            // Per-line tasks are loaded once and filtered to those that run after order creation,
            // then reused for every item.
            var regulkiNaPozycjach = zadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<ZadaniaPozycjiZamowienia>()
                .Where(x => x is IZadaniePoStworzeniuZamowienia)
                .ToList();
            foreach (var pozycja in koszyk.BasketItems)
            {
                // jeżeli pozycje nie ma przedstawiciela to trzeba wyczyścić jej cenę kiedyś wyliczoną przez przedstawiciela
                if (pozycja.WymuszonaCenaNettoPrzedstawiciel != null && przedstawiciel == null)
                {
                    pozycja.WymuszonaCenaNettoPrzedstawiciel = null;
                }


                // Items with zero or negative quantity produce no order line.
                if (pozycja.Ilosc <= 0)
                {
                    log.InfoFormat($"Pomijamy pozycje, ilość <=0, klient {koszyk.KlientId}");                   
                    continue;
                }

                var poz = new ZamowieniaProduktyBLL(null, pozycja);

                var optionIndivid = GenerateIndividualizationDescriptionForCartItem(pozycja, individualizationProducts);

                // The description joins the item text, the personalisation text and an optional
                // note about a representative price change. Trim removes the padding when parts
                // are empty, so an item with no text and no personalisation ends up with an empty
                // description.
                poz.Opis = pozycja.Opis + " " + (optionIndivid??string.Empty) + 
                           ((pozycja.WymuszonaCenaNettoPrzedstawiciel != null &&
                            _config.CzyInformowacOZmianieCenyPrzezPrzedstawiciela)
                               ? (" Zmieniona przez przedstawiciela. ")
                               : (""));
                poz.Opis = poz.Opis.Trim();
                poz.ProduktBazowy = pozycja.Produkt as ProduktBazowy;
                poz.DataDodaniaProduktu = pozycja.DataDodania;

                poz.TypPozycji = PobierzTypPozycjiZamowienia(pozycja, koszyk, zadajacy);

                /// Obsługa zdublowania pozycji
                var juzPozycja = pozycje.FirstOrDefault(x => x.ProduktIdBazowy == poz.ProduktIdBazowy);
                // An item is dropped as a duplicate only if an existing line has the same base
                // product and the same product. Both lines must also be standard positions, the
                // item must carry no personalisation and the product must not allow batch
                // selection; any other case yields a separate line.
                if (juzPozycja != null && poz.ProduktId == juzPozycja.ProduktId)
                {
                    if (poz.TypPozycji == juzPozycja.TypPozycji && juzPozycja.TypPozycji == TypPozycjiZamowienia.PozycjaStandardowa)
                    {
                        if (pozycja.Indywidualizacja == null
                            || !pozycja.Indywidualizacja.Any())
                        {
                            if (!pozycja.Produkt.WyborZPartii)
                            {
                                log.ErrorFormat($"Próba zdublowania pozycji zamówienia dla produktu o id: {pozycja.ProduktBazowyId}");
                                continue;
                            }
                          
                        }
                    }
                }



                /// end obsługa zdublowania pozycji


                if (regulkiNaPozycjach.Any())
                {
                    // Line tasks run before the line is added, so they can still change the values
                    // that the totals below sum.
                    WykonajZadaniaNaPozycjiZamowienia<IZadaniePoStworzeniuZamowienia>(poz, pozycja, regulkiNaPozycjach, zadajacy);
                }

                pozycje.Add(poz);
            }


            result.NazwaPlatnosci = koszyk.PaymentName;
            // Totals are summed only over lines that survived the quantity and duplicate checks
            // and after the line tasks have run.
            result.WartoscBrutto = pozycje.Sum(x => x.PozycjaDokumentuWartoscBrutto.Wartosc);
            result.WartoscNetto = pozycje.Sum(x => x.PozycjaDokumentuWartoscNetto.Wartosc);
            // The temporary order number is generated for the client and the current calendar
            // year, and the same value serves as the document name.
            result.NumerTymczasowyZamowienia = zamowieniaDostep.GenerujNumerZamowienia(klient, DateTime.Now.Year);
            result.NazwaDokumentu = result.NumerTymczasowyZamowienia;
            result.CouponCode = koszyk.CouponCode;

            var regulkiNaZamowieniu = zadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<ZadaniaCalegoZamowienia>()
                .Where(x => x is IZadaniePoStworzeniuCalegoZamowienia)
                .ToList();
            if (regulkiNaZamowieniu.Any())
            {
                // Whole-order tasks run last, after totals and numbering, and receive both the
                // header and the finished lines.
                WykonajZadaniaNaZamowieniu<IZadaniePoStworzeniuCalegoZamowienia>(result, koszyk, pozycje, regulkiNaZamowieniu, zadajacy);
            }

            return result;


        }
        /// <summary>
        /// Copies custom cart fields marked for the ERP into the order's extra fields and records
        /// the submitting representative. It mutates the cart by creating and filling
        /// DodatkowePolaErp.
        /// </summary>
        protected void PrzepiszPolaZKoszykaDoZamowienia(IKoszykiBLL koszyk, IKlient przedstawiciel, ref Zamowienie nowe, IKlient k)
        {
            if (koszyk.DodatkowePolaErp == null)
            {
                koszyk.DodatkowePolaErp = new Dictionary<string, object>();
            }

            // Only matching custom-field modules with ZapisujDoErpa set are considered, and a
            // module is skipped when the cart has no parameter under its Id.
            if ((koszyk.DodatkoweParametry != null) && koszyk.DodatkoweParametry.Any())
            {
               
                var extraParams = this.zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IPoleWlasneKoszyka>(koszyk, k)
                    .Cast<IPoleWlasneKoszyka>()
                    .Where(x => x.ZapisujDoErpa).Select(x=>x).ToArray();
                foreach (var parameter in extraParams)
                {
                    
                    if (!koszyk.DodatkoweParametry.TryGetValue(parameter.Id, out var dodatkowyParametr))
                        continue;
                    // Values are stored under the module's Symbol: new symbols are added and
                    // existing ones overwritten, so when two modules share a symbol the later one
                    // wins.
                    if (koszyk.DodatkowePolaErp.TryGetValue(parameter.Symbol, out object wartosc)== false)
                    {
                        koszyk.DodatkowePolaErp.Add(parameter.Symbol, dodatkowyParametr.Wartosc);
                    }
                    else
                    {
                        koszyk.DodatkowePolaErp[parameter.Symbol] = dodatkowyParametr.Wartosc;
                    }                    
                }
                
           }
            if (koszyk.DodatkowePolaErp.Any())
            {
                // Each value is turned into a string by interpolation, so a stored 123 becomes
                // "123" and a null becomes an empty string. With no entries the order's extra
                // fields are left untouched.
                nowe.DodatkowePola = koszyk.DodatkowePolaErp.ToDictionary(x => x.Key, x => $"{x.Value}");
            }

            if (przedstawiciel != null)
            {
                nowe.PracownikSkladajacyId = przedstawiciel.Id;
            }
            
        }

        /// <summary>
        /// Builds an active cart for the client and saves it through UaktualnijKoszyk, then returns
        /// the Id read from the object after that call.
        /// </summary>
        public long StworzNowyKoszyk(IKlient klient, string nazwa, bool showOnFront = true)
        {
            var nowy = new KoszykBll
            {
                Nazwa = nazwa,
                DataModyfikacji = DateTime.Now,
                Aktywny = true,
                KlientId = klient.Id,
                PokazujNaFroncie = showOnFront
            };
            UaktualnijKoszyk(nowy, klient, false);
            return nowy.Id;

        }

        /// <summary>
        /// "Odrzucamy oznacza że klient odrzuca treść koszyka, ale mamy go wrócić do właściciela kosztyka jako możliwy do edycji"
        /// jeżeli klient odrzuci zamówienie - przywróć właścicielowi (przedstawicielowi / właścicielowi sub konta) możliwość edycji
        /// </summary>
        public void Odrzuc(KoszykBll koszyk, IKlient klient, string clientIp)
        {
            // The acceptors list is cleared and stored acceptances are removed before the status
            // returns to Draft and the cart is saved. This makes the cart editable again with no
            // pending approvals.
            koszyk.KlienciMogacyAkceptowacKoszyk = new List<long>();
            _subaccountAccess.UsunAkceptacjeKoszyka(koszyk.Id);
            koszyk.SetStatus(StatusKoszyka.Draft, klient.Id);
            Statystyki.ZdarzenieSubkonta_ZamowienieOdrzucone(koszyk, koszyk.Klient(klient), clientIp, klient);
            UaktualnijKoszyk(koszyk, klient, true);


        }

        /// <summary>
        /// Collects the warehouses offered by every matching selection module, keyed by Id, so a
        /// warehouse offered by several modules appears once, as the instance from the first module
        /// that listed it.
        /// </summary>
        public List<Magazyn> PobierzDostepneMagazyny(KoszykBll koszyk, IKlient aktualnyKlient)
        {
            var moduly = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IModulWyboruMagazynuRealizujacego>(koszyk, aktualnyKlient)
                .Cast<IModulWyboruMagazynuRealizujacego>().ToArray();

            var magazyny = new Dictionary<int, Magazyn>();
            foreach (var modul in moduly)
            {
                foreach (var magazyn in modul.PobierzDostepneMagazyny(aktualnyKlient))
                {
                    if (!magazyny.ContainsKey(magazyn.Id))
                    {
                        magazyny.Add(magazyn.Id, magazyn);

                    }
                }
            }

            return magazyny.Values.ToList();
        }

        public IList<Tuple<IProduktKlienta, ParametryIlosciProduktu>> PobierzDostepneGratisy(IKoszykiBLL koszyk, int aktualnyJezyk, IKlient aktualnyKlient)
        {
            // Pobierz wybór gratisów
            var moduly = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IModulWyboruGratisow>(koszyk, aktualnyKlient)
                .Cast<IModulWyboruGratisow>().ToArray();            

            // jeżeli są gratisy z 2 modułów - pozostaw tańszy
            var indeksy = new Dictionary<long, OpisProduktuGratisowego>();
            // When several modules offer the same gift product, the lower net price is kept. For
            // example, 10.00 from one module and 8.50 from another keeps 8.50; on a tie the first
            // offer stays.
            foreach (var modul in moduly)
            {                             
                foreach (var elem in modul.PobierzProdukty(aktualnyKlient))
                {
                    if (!indeksy.ContainsKey(elem.IdProduktu))
                    {
                        indeksy.Add(elem.IdProduktu, elem);
                    }
                    else
                    {
                        if (indeksy[elem.IdProduktu].Cena.CenaNetto > elem.Cena.CenaNetto)
                        {
                            indeksy[elem.IdProduktu] = elem;
                        }                        
                    }                   
                }
            }

            var pokazujCenyBrutto = profilKlientaDostep.PobierzWartosc<bool>(aktualnyKlient, TypUstawieniaKlienta.PokazujCenyBrutto, null, false);

            var gratisy = new List<Tuple<IProduktKlienta, ParametryIlosciProduktu>>();

            // pobierz produkty
            var ids = new HashSet<long>(indeksy.Keys);
            // All gift products are loaded in one query as a single page sized int.MaxValue; ids
            // with no matching product simply produce no gift.
            var produkty = daneDostep.Pobierz<ProduktBazowy>(aktualnyJezyk, null, x => ids.Contains(x.Id), null, 1, int.MaxValue);

            foreach (var produkt in produkty)
            {
                var cena = indeksy[produkt.Id].Cena;
                // Each product is wrapped with the chosen gift price, and its button data is built
                // with the bonus-gift item type.
                IProduktKlienta produktKlienta = new ProduktKlientZaPunktyLubGratis(produkt, cena, aktualnyKlient);
                

                var param = new ParametryIlosciProduktu(produktKlienta, pokazujCenyBrutto,
                    TypPozycjiKoszyka.GratisDodanyDlaBonu,
                    PobierzParametryPrzyciskowDodawania(koszyk, produktKlienta.Id, TypPozycjiKoszyka.GratisDodanyDlaBonu, aktualnyKlient, aktualnyJezyk, null),
                     true);
                var wynik = new Tuple<IProduktKlienta, ParametryIlosciProduktu>(produktKlienta, param);
                gratisy.Add(wynik);
            }

            return gratisy;
        }

        public DodawanieProduktuPrzyciski PobierzParametryPrzyciskowDodawania(IKoszykiBLL koszyk, long produkt, 
            TypPozycjiKoszyka typ, IKlient klient,  int jezyk, bool? dodawanieTekstowe,
            string tekstprzyciskbrak = "Dodaj do koszyka", string tekstprzyciskjest = "W koszyku")
        {
            // When the product is not in the cart, TryGetValue leaves the quantity at its default,
            // so czyJest is false and the "not in cart" label applies.
            koszyk.ProductsIdsVsQuantities.TryGetValue(produkt, out var ilosc);
            var czyJest = ilosc > 0;

            // An explicit dodawanieTekstowe overrides the configured text-button setting; null
            // falls back to the configuration.
            var dodaj = dodawanieTekstowe ?? _config.TekstowySposobPokazywaniaPrzyciskuDoKoszyka;

            return new DodawanieProduktuPrzyciski(dodaj, tekstprzyciskbrak, tekstprzyciskjest, czyJest, ilosc);
        }
    }
}
