/*
 * Handles basket lines for a partial basket service. Loaded lines get their client-view products
 * and individualization values attached. Lines are also grouped by leaf category, merged or added,
 * copied in from an order or document history, and checked before adding. The service resolves the
 * basket's fulfilling warehouse and builds add-to-basket parameters. When a basket is finalized it
 * cleans up one-time addresses, raises statistics events and writes a points deduction. All of
 * these methods work through the injected services daneDostep, produktyKlienta, _config and the
 * providers, and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe;
using EvroTec.Hurt.Core.Contracts.Builders;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Core.Contracts.Filters;

namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    public partial class KoszykiDostep : IKoszykiDostep
    {
        /// <summary>
        /// Post-select hook that fills in Produkt and Indywidualizacja on the loaded lines and
        /// returns the same list instance with those lines changed. The basket must be passed as
        /// parametrDoMetodyPoSelect whenever the list has any lines.
        /// </summary>
        public IList<KoszykPozycje> UzupelnijPozycjePoSelect(int jezykId, IKlient zadajacy, IList<KoszykPozycje> objekty, object parametrDoMetodyPoSelect = null)
        {
            var koszykBll = parametrDoMetodyPoSelect as KoszykBll;
            if (objekty == null || !objekty.Any())
            {
                // Null or empty input is returned before the basket check, so an empty load needs
                // no basket object.
                return objekty;
            }
            if (koszykBll == null)
            {
                throw new Exception("Ne można pobierać pozycji BLL, bez podania obiektu koszyka dla którego jest pobierana pozycja.");
            }
            // A set removes repeated product ids, so one batch query covers every line.
            var idProduktow = objekty.Select(x => x.ProduktId).ToHashSet();

            Dictionary<long, ProduktKlienta> idVsProduktKlienta = daneDostep.Pobierz<ProduktKlienta>(jezykId, zadajacy, x => idProduktow.Contains(x.Id))
                .ToDictionary(x => x.Id, x => x);

            // Individualization values for the whole basket are fetched once and grouped by basket
            // item id, so each line finds its own values with one dictionary lookup.
            var idVsPozycjeProduktuIndywidualizacje = _individualizationProvider.GetIndividualizationForBasket(koszykBll.Id)
                .GroupBy(x => x.BasketItemId).ToDictionary(x => x.Key, x => x.ToList());

            foreach (var koszykPozycja in objekty)
            {
                // When the client-view product is missing and the id is positive, the base product
                // is loaded on its own and wrapped for the requester. For a missed id of zero or
                // less, TryGetValue leaves pk null, so Produkt becomes null.
                if (!idVsProduktKlienta.TryGetValue(koszykPozycja.ProduktId, out var pk) && koszykPozycja.ProduktId > 0)
                {
                    var pb = daneDostep.PobierzPojedynczy<ProduktBazowy>(koszykPozycja.ProduktId);
                    pk = new ProduktKlienta(pb, zadajacy);
                }

                koszykPozycja.Produkt = pk;
                
                // A line with no stored values keeps whatever Indywidualizacja it already had.
                if (idVsPozycjeProduktuIndywidualizacje.TryGetValue(koszykPozycja.Id, out List<IndividualizationValue> individualizationValues)) {
                    koszykPozycja.Indywidualizacja = individualizationValues.ToArray();
                }
            }
            return objekty;
        }

        /// <summary>
        /// Each line goes under the first category of its product that belongs to the given group
        /// and has no children. Lines with no such category are left out, and no line appears in
        /// two lists. The code reads pozycja.Produkt.Kategorie, so every line's Produkt must
        /// already be set.
        /// </summary>
        public Dictionary<long, List<KoszykPozycje>> PobierzPozycjePogrupowaneWgKategoriiLiscie(int grupaKategorii, IKoszykiBLL koszyk, IKlient zadajacy)
        {
            // The number of lines is an upper bound on the number of groups, so it is used as the
            // initial capacity.
            var wynik = new Dictionary<long, List<KoszykPozycje>>(koszyk.BasketItems.Count);
            foreach (var pozycja in koszyk.BasketItems)
            {
                var kategoriaListowaZGrupy = pozycja.Produkt.Kategorie.FirstOrDefault(z => z.GrupaId == grupaKategorii && !z.CzyMaDzieci);
                if (kategoriaListowaZGrupy != null)
                {
                    if (wynik.TryGetValue(kategoriaListowaZGrupy.Id, out var currentList))
                    {
                        currentList.Add(pozycja);
                    }
                    else
                    {
                        wynik.Add(kategoriaListowaZGrupy.Id, new List<KoszykPozycje>() {pozycja});
                    }
                }
            }
            return wynik;
        }

        /// <summary>
        /// Builds the Hash that tells apart lines of the same product with different
        /// individualization. Values with a null Wartosc are skipped, entries are ordered by
        /// IndywidualizacjaID, and each value list is sorted, so input order does not matter. For
        /// example, id 3 with {"b","a"} and id 1 with {"x"} give the string "1_x;3_a,b", which is
        /// then hashed.
        /// </summary>
        public int WygenerujTyp(IKoszykPozycja pozycja)
        {
            if (!pozycja.Indywidualizacja.IsNullOrEmpty())
            {
                var wspolrzedneIndywidualizacjiProduktu = pozycja.Indywidualizacja.Where(x => x.Wartosc != null).OrderBy(x => x.IndywidualizacjaID).Select(x => $"{x.IndywidualizacjaID}_{string.Join(",", x.Wartosc.OrderBy(v => v))}").ToArray();
                if (wspolrzedneIndywidualizacjiProduktu.Any())
                {
                    var wartoscDoHasha = string.Join(";", wspolrzedneIndywidualizacjiProduktu);
                    return 1 + Math.Abs(wartoscDoHasha.GetHashCode());
                }
            }
            // With no usable individualization, the line's existing Hash is kept, or 1 if it has
            // none.
            return pozycja.Hash ?? 1;
        }

        /// <summary>
        /// Coupon and points lines are always accepted. Any other line must be in the client's
        /// actually-available product set and also pass produktyBazowe.MoznaDodacDoKoszyka.
        /// </summary>
        public bool CzyMoznaDodacDoKoszyka(KoszykBll item,KoszykPozycje kp, IKlient klient)
        {
            if (kp.TypPozycji == TypPozycjiKoszyka.Kupon || kp.TypPozycji == TypPozycjiKoszyka.Punkty)
            {
                return true;
            }

            // This set is fetched again on every call.
            var idProduktowRzeczywiscieDostepnychDlaKlienta = produktyKlienta.PobierzIdProduktowRzeczywiscieDostepnychDlaKlienta(klient);

            if (!idProduktowRzeczywiscieDostepnychDlaKlienta.Contains(kp.ProduktId))
                return false;

            // The language comes from the basket's client, item.Klient(klient), and not directly
            // from the requester.
            var pk = daneDostep.PobierzPojedynczy<ProduktKlienta>(kp.ProduktId, item.Klient(klient).JezykId, klient);
            if (!produktyBazowe.MoznaDodacDoKoszyka(pk, out string errors, out bool prawdopodobnieProblemIndywidualizacji))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A line whose product id equals the basket's delivery product becomes Transport. Every
        /// other line without a special type becomes Produkt.
        /// </summary>
        private TypPozycjiZamowienia PobierzTypPozycjiZamowienia(IKoszykPozycja pozycja, IKoszykiBLL koszyk, IKlient zadajacy)
        {
            switch (pozycja.TypPozycji)
            {
                case TypPozycjiKoszyka.Kupon:
                    return TypPozycjiZamowienia.Kupon;
                case TypPozycjiKoszyka.Punkty:
                    return TypPozycjiZamowienia.Punkty;
                case TypPozycjiKoszyka.Wartosc:
                    return TypPozycjiZamowienia.Wartosc;
                default:
                    if (koszyk.Delivery != null)
                    {
                        if (koszyk.Delivery.IdProduktu == pozycja.ProduktId)
                        {
                            return TypPozycjiZamowienia.Transport;
                        }
                    }
                    return TypPozycjiZamowienia.Produkt;
            }
        }

        /// <summary>
        /// Reads each property returned by PobierzPropertisyKlasyGlownej from the runtime type
        /// through a FastMember accessor, keyed by property name. Dictionary.Add throws if two
        /// properties share a name.
        /// </summary>
        public Dictionary<string, object> PobierzParametryPolaSystemowego(IPoleSystemoweKoszyka poleSystemowe)
        {
            var wynik = new Dictionary<string, object>();
            var tp = poleSystemowe.GetType();
            var propertisy = tp.PobierzPropertisyKlasyGlownej();
            var ta = FastMember.TypeAccessor.Create(tp);
            foreach (var prop in propertisy)
            {
                wynik.Add(prop.Name, ta[poleSystemowe, prop.Name]);
            }
            return wynik;
        }

        /// <summary>
        /// Picks the warehouse symbol in this order: the basket's own symbol, the basket client's
        /// default, the first configured warehouse flagged MagazynRealizujacy, then the client's
        /// first available warehouse. It returns null when all of these are empty, and throws when
        /// the chosen symbol is not in the warehouse dictionary.
        /// </summary>
        public Magazyn ZwrocMagazynRealizujacyDlaKoszyka(IKoszykiBLL koszyk, IKlient aktualnyKlient)
        {
            string magazynDlaKoszyka = koszyk.MagazynRealizujacy;
            IKlient klientKoszyka = null;
            if (string.IsNullOrEmpty(magazynDlaKoszyka))
            {
                klientKoszyka = koszyk.Klient(aktualnyKlient);
                magazynDlaKoszyka = klientKoszyka.MagazynDomyslny;
            }

            if (string.IsNullOrEmpty(magazynDlaKoszyka))
            {
                // FirstOrDefault follows the enumeration order of the dictionary's values.
                magazynDlaKoszyka = _config.SlownikMagazynowPoSymbolu.Values.FirstOrDefault(x => x.MagazynRealizujacy)?.Symbol;
            }

            if (string.IsNullOrEmpty(magazynDlaKoszyka) && klientKoszyka != null)
            {
                if (!klientKoszyka.DostepneMagazyny.IsNullOrEmpty())
                {
                    magazynDlaKoszyka = klientKoszyka.DostepneMagazyny.First();
                }
            }
            if (string.IsNullOrEmpty(magazynDlaKoszyka))
            {
                return null;
            }

            if (!_config.SlownikMagazynowPoSymbolu.TryGetValue(magazynDlaKoszyka, out var magazyn))
            {
                throw new Exception($"Wybrany magazyn realizujący: {magazynDlaKoszyka} nie został odnaleziony w słowniku magazynów.");
            }

            return magazyn;
        }

        /// <summary>
        /// Parameters for products not yet in the basket come first. Each is built from the
        /// product's own ParametryDodawaniaDoKoszyka, marked individualized when it has any
        /// individualizations, and checked by CheckRequiredOz. One parameter set per existing
        /// basket line follows, each carrying that line as PozycjaKoszyka.
        /// </summary>
        protected List<ParametryDodawaniaDoKoszyka> GenerateAddToBasketParameters(
            List<KoszykPozycje> pozycjeKoszyka, IList<IProduktKlienta> products)
        {
            List<ParametryDodawaniaDoKoszyka> parametry = new List<ParametryDodawaniaDoKoszyka>();

            // The foreach casts each IProduktKlienta to ProduktKlienta, so any other
            // implementation causes an InvalidCastException.
            foreach (ProduktKlienta pozycja in products)
            {
                ParametryDodawaniaDoKoszyka param = new ParametryDodawaniaDoKoszyka(pozycja.ParametryDodawaniaDoKoszyka)
                {
                    ProduktIndywidualizowany = (pozycja.IndiwidualizacjeProduktu?.Any()) == true
                };

                param.CheckRequiredOz(pozycja);
                parametry.Add(param);
            }

            foreach (KoszykPozycje koszykPozycja in pozycjeKoszyka)
            {
                var param = new ParametryDodawaniaDoKoszyka((IProduktBazowy)koszykPozycja.Produkt, _config)
                {
                    PozycjaKoszyka = koszykPozycja
                };

                parametry.Add(param);
            }

            return parametry;
        }

        /// <summary>
        /// Needs a non-null id array and a logged-in client, meaning an AktualnyKlient.Id other
        /// than 0.
        /// </summary>
        public List<ParametryDodawaniaDoKoszyka> UstawParametryDodawaniaDoKoszyka(long[] idProduktowDoPobraniaParametrowDodawaniaDoKoszyka, IEvrotecHelper evrotecHelper)
        {
            if (idProduktowDoPobraniaParametrowDodawaniaDoKoszyka == null)
            {
                throw new NullReferenceException(
                    $"Brak podanego {nameof(idProduktowDoPobraniaParametrowDodawaniaDoKoszyka)}");
            }
            if (evrotecHelper.AktualnyKlient.Id == 0)
            {
                throw new Exception("Nie zalogowany klient nie ma prawa pobierać koszyka!!!");
            }

            List<KoszykPozycje> pozycjeKoszyka = evrotecHelper.AktualnyKoszyk.BasketItems;
            var idProduktowDodanychDoKoszyka = pozycjeKoszyka.Select(x => x.ProduktId).ToHashSet();



            // Products already in the basket are removed here because their parameters come from
            // their basket lines instead. For example, a request for [5, 7] with 7 already in the
            // basket fetches only product 5.
            var idProduktowDoPobraniaParametrowDodawaniaDoKoszykaZWyelimainowaniemJuzDodanych =
                idProduktowDoPobraniaParametrowDodawaniaDoKoszyka.Where(x => !idProduktowDodanychDoKoszyka.Contains(x)).ToArray();


            var products = produktyKlienta
                .PobieranieProduktowKlienta_jakoSlownik(evrotecHelper.AktualnyKlient,
                    evrotecHelper.AktualnyJezyk.Id).WhereKeyIsIn(idProduktowDoPobraniaParametrowDodawaniaDoKoszykaZWyelimainowaniemJuzDodanych);

            return GenerateAddToBasketParameters(pozycjeKoszyka, products);
        }

        /// <summary>
        /// When the document's ProduktIdBazowy is 0, ProduktBazowyId falls back to ProduktId. The
        /// quantity is cast to decimal.
        /// </summary>
        private KoszykPozycje StworzKoszykPozycje(IPozycjaDokumentuBll pozycjaDokumentu, long idKoszyka)
        {

            return new KoszykPozycje()
            {
                ProduktId = pozycjaDokumentu.ProduktId,
                Ilosc = (decimal)pozycjaDokumentu.PozycjaDokumentuIlosc,
                JednostkaId = pozycjaDokumentu.JednostkaMiary,
                KoszykId = idKoszyka,
                ProduktBazowyId = pozycjaDokumentu.ProduktIdBazowy == 0 ? pozycjaDokumentu.ProduktId : pozycjaDokumentu.ProduktIdBazowy,
            };
        }

        /// <summary>
        /// Builds a response with one Danger message that uses the configured basket display time.
        /// </summary>
        private OdpowiedzKoszyk UtworzOdpowiedzKoszykaTypuDanger(string tekst)
        {
            return new OdpowiedzKoszyk()
            {
                Odpowiedzi = new List<OdpowiedzKoszykaDlaPozycji>()
                {
                    new OdpowiedzKoszykaDlaPozycji()
                    {
                        CzasWyswietlania = _config.CzasWyswietlaniaKoszyka,
                        Tekst = tekst,
                        Typ = KomunikatRodzaj.Danger.ToString(),
                    }
                }
            };
        }

        /// <summary>
        /// A negative id is read as a Zamowienie, and any other id as a HistoriaDokumentu.
        /// </summary>
        private DokumentBazowy PobierzDokument(long idDokumentu, IEvrotecHelper evrotecHelper)
        {
            if (idDokumentu < 0)
            {
                return daneDostep.PobierzPojedynczy<Zamowienie>(idDokumentu, evrotecHelper.AktualnyKlient);
            }
            return daneDostep.PobierzPojedynczy<HistoriaDokumentu>(idDokumentu, evrotecHelper.AktualnyKlient);
        }

        /// <summary>
        /// Only document lines whose product is in the client's actually-available set are copied.
        /// A missing document, or no copyable lines, gives a Danger response. The lines are applied
        /// through ZmienPozycjeKoszyka, and WygenerujKomunikaty builds the messages from four of
        /// the returned line groups. The fifth group is discarded.
        /// </summary>
        public OdpowiedzKoszyk DodajProduktyDoKoszykaNaPodstawieDokumentu(long idDokumentu, IEvrotecHelper evrotecHelper)
        {
            
            var dokument = PobierzDokument(idDokumentu, evrotecHelper);
            if (dokument == null)
            {
                return UtworzOdpowiedzKoszykaTypuDanger($"Brak dokumentu o id {idDokumentu}, na podstawie którego można by dodać produkty");
            }
            #region Walidacje

            var idProduktowRzeczywiscieDostepnychDlaKlienta = produktyKlienta.PobierzIdProduktowRzeczywiscieDostepnychDlaKlienta(evrotecHelper.AktualnyKlient);
            
            #endregion

            var koszykPozycje = new List<KoszykPozycje>();
            foreach (var pozycja in _pobieraniePozycjiDokumentu.PobierzPozycjeDokumentu(dokument, evrotecHelper.AktualnyKlient))
            {
                bool czyMoznaKupic = idProduktowRzeczywiscieDostepnychDlaKlienta.Contains(pozycja.ProduktId);
                if (czyMoznaKupic)
                {
                    var koszykPozycja = StworzKoszykPozycje(pozycja, evrotecHelper.AktualnyKoszyk.Id);
                    var pb = pozycja.ProduktBazowy;
                    // Produkt is set from the document line's base product for the current client,
                    // so each line carries its product before ZmienPozycjeKoszyka runs.
                    koszykPozycja.Produkt = new ProduktKlienta(pb, evrotecHelper.AktualnyKlient);

                    koszykPozycje.Add(koszykPozycja);
                }
            }

            if (!koszykPozycje.Any())
            {
                return UtworzOdpowiedzKoszykaTypuDanger("Brak aktualnych produktów do dodania");
            }

            var koszyk = ZmienPozycjeKoszyka(koszykPozycje, evrotecHelper.AktualnyKlient, out var pozycjePierwsze, out var pozycjeDrugie, out _, out var pozycjeTrzecie, out var pozycjeCzwarte, evrotecHelper.AktualnyKoszyk);
            var odpowiedz = WygenerujKomunikaty(evrotecHelper.AktualnyJezyk.Id, koszyk, pozycjePierwsze, pozycjeDrugie, pozycjeTrzecie, pozycjeCzwarte, evrotecHelper.AktualnyKlient);
            return odpowiedz;
        }

        /// <summary>
        /// Hash is computed first so that lines match on product, Hash and type together. A new
        /// line is added when nothing matches or when the match has a PartiaId, which means batch
        /// lines are never merged. On a merge, quantities are added (existing 2 plus 3 gives 5) and
        /// the other listed fields are overwritten from the new parameters.
        /// </summary>
        public virtual IKoszykPozycja DodajPozycje(KoszykBll koszyk, KoszykPozycje parametryDoAktualizacji, IKlient zadajacy)
        {
            parametryDoAktualizacji.Hash = WygenerujTyp(parametryDoAktualizacji);
            var pozycja = koszyk.BasketItems.FirstOrDefault(p =>
                p.ProduktId == parametryDoAktualizacji.ProduktId && p.Hash == parametryDoAktualizacji.Hash &&
                p.TypPozycji == parametryDoAktualizacji.TypPozycji);
            if (pozycja == null || pozycja.PartiaId.HasValue)
            {
                parametryDoAktualizacji.DataDodania = DateTime.Now;
                parametryDoAktualizacji.DataZmiany = DateTime.Now;
                koszyk.DodajPozycjeDoKoszyka(this, parametryDoAktualizacji, zadajacy);
                return parametryDoAktualizacji;
            }

            pozycja.JednostkaId = parametryDoAktualizacji.JednostkaId;
            pozycja.WymuszonaCenaNettoModul = parametryDoAktualizacji.WymuszonaCenaNettoModul;
            pozycja.PrzedstawicielId = parametryDoAktualizacji.PrzedstawicielId;
            
            pozycja.Ilosc += parametryDoAktualizacji.Ilosc;
            pozycja.Indywidualizacja = parametryDoAktualizacji.Indywidualizacja;
            pozycja.DataZmiany = DateTime.Now;
            pozycja.RabatDodatkowy = parametryDoAktualizacji.RabatDodatkowy;
            // Called only on the merge path, after the quantity has changed. The new-line path
            // goes through koszyk.DodajPozycjeDoKoszyka instead.
            valueBuilder.ProductsIdsVsQuantities(koszyk);
            return pozycja;
        }

        /// <summary>
        /// Applies only to one-time addresses. It first calls Delete with the extra true argument,
        /// then queries the address by id and calls plain Delete only when no client address is
        /// returned. AdresId.Value is read, so AdresId must be set whenever Adres is.
        /// </summary>
        private void WykonajCzynnosciDlaAdresuJednorazowego(IKoszykiBLL koszyk, IKlient zadajacy)
        {
            if (koszyk.Adres == null || !koszyk.Adres.OneTimeAddress)
            {
                return;
            }
            _address2Provider.Delete(zadajacy, koszyk.AdresId.Value, true);

            var adresyKlientaDostepne = _address2Provider.GetClientAddresses(x =>
            {
                x.ByAddressId(koszyk.Adres.Id);
            });
            //dodatkowe sprawdzenie czy adres może być usunięty
            if (!adresyKlientaDostepne.Any())
            {
                _address2Provider.Delete(zadajacy, koszyk.AdresId.Value);
            }
        }

        /// <summary>
        /// Exactly one event is raised. If any status change is ZaakceptowaneZamowienie, the
        /// sub-account acceptance event fires; otherwise the new-order finalization event fires.
        /// </summary>
        private void WywolajZdarzenieStatystykNaPodstawieHistoriiZmianStatusowKoszyka(IKoszykiBLL koszyk,
            IKlient aktualnyKlient,
            IKlient klientKoszyka,
            Zamowienie zamowienie)
        {
            if (koszyk.HistoriaZmianStatusow != null)
            {
                if (koszyk.HistoriaZmianStatusow.Any(x => x.Staus == StatusKoszyka.ZaakceptowaneZamowienie))
                {
                    this.Statystyki.ZdarzenieSubkonta_ZamowienieZaakceptowane(zamowienie, klientKoszyka, aktualnyKlient);
                    return;
                }
            }
            this.Statystyki.ZdarzenieNoweZamowienie_Finalizacja(zamowienie, klientKoszyka);
        }

        /// <summary>
        /// Points are charged to the main parent account of the basket client, or to the order's
        /// client when that is null. Each line counts CenaWPunktach (null treated as 0) times
        /// Ilosc. For example, a price of 50 and a quantity of 2 give -100, described as
        /// "Name(-100)".
        /// </summary>
        private void KupZaPunkty(IKoszykiBLL koszyk, Zamowienie zamowienie, IKlient zadajacy)
        {
            var pozycjePunktowe = koszyk.PobierzPozycje(x => x.TypPozycji == TypPozycjiKoszyka.Punkty);
            if (!pozycjePunktowe.Any())
            {
                return;
            }

            var klientOdKtoregoNaliczycPunkty = koszyk.Klient(zadajacy)?.Subkonta_GlowneKontoNadrzedne() ?? zamowienie.Klient;

            decimal wartoscPunktowWszystkichProduktow = 0;

            // Because this is a set, two lines with the same name and value are listed once in the
            // description, although both count toward the total.
            var zakupione = new HashSet<string>();
            foreach (var pozycja in pozycjePunktowe)
            {
                var wartoscPunktowDlaProduktu = (pozycja.Produkt.CenaWPunktach ?? 0) * pozycja.Ilosc;
                if (wartoscPunktowDlaProduktu != 0M)
                {
                    wartoscPunktowWszystkichProduktow += wartoscPunktowDlaProduktu;
                    zakupione.Add($"{pozycja.Produkt.Nazwa}(-{wartoscPunktowDlaProduktu})");
                }
            }
            #region Rejestracja zapisu punktów
            // The entry is written with the negated total even when the total is 0. Lines with
            // zero value are left out of the description only.
            var zapisPunktowy = new PunktyWpisy(klientOdKtoregoNaliczycPunkty.Id, -wartoscPunktowWszystkichProduktow,
                DateTime.Now, zadajacy.Email, zamowienie.NazwaDokumentu + " - [" + string.Join(", ", zakupione) + "]", zamowienie.Id, false);
            daneDostep.AktualizujListe(new List<PunktyWpisy>() { zapisPunktowy }); 
            #endregion
        }

    }
}
