using log4net;
using EvroTec.Hurt.Api.SdkModel;
using EvroTec.Hurt.Api.EvrotecApiHelper;
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Koszyk;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.BLL.Web;
using EvroTec.Hurt.Core.Contracts.Builders;
using EvroTec.Hurt.Core.Contracts.BusinessLogic;
using EvroTec.Hurt.Core.Contracts.Factories;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
using EvroTec.Hurt.Core.Contracts.Visualizers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Helpers;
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
        /// Baskets with no entry get an empty list, never null.
        /// </summary>
        private void SetClientsIdsWhichCanAcceptBasket(List<KoszykBll> contractBaskets, IRepoWrapper repo)
        {
            var basketsIds = contractBaskets.Select(x => x.Id).ToList();
            var clientsIdsWhichCanAcceptBasket = repo.Basket.GetClientsIdsWhichCanAcceptBasket(basketsIds);

            foreach (var contractBasket in contractBaskets)
            {
                clientsIdsWhichCanAcceptBasket.TryGetValue(contractBasket.Id, out var clientsIds);
                contractBasket.KlienciMogacyAkceptowacKoszyk = clientsIds ?? new List<long>();
            }

        }

        /// <summary>
        /// The repository is disposed before building, so building runs outside it.
        /// </summary>
        private KoszykBll ProcessBasket(IKlient client, Func<IRepoWrapper, KoszykBll> getBasketFromRepo, IKlient staff = null)
        {
            KoszykBll contractBasket;
            using (var repo = repoFactory.GetRepo())
            {
                contractBasket = getBasketFromRepo(repo);
                if (contractBasket == null)
                {
                    return null;
                }
                contractBasket.KlienciMogacyAkceptowacKoszyk = repo.Basket.GetClientsIdsWhichCanAcceptBasket(contractBasket.Id);
            }

            if (staff != null)
            {
                // Set before building, so the builders can see who edits on the client's behalf.
                contractBasket.PrzedstawicielKtoryEdytujeKoszykWImieniuKlienta = staff; //asortymenty tworza sie na podstawie klienta wiec ciezko mi to dodac do budera
            }

            // The first pass loads items and runs the basket rules. The gift modules can then add
            // items or change prices. The second pass recomputes only the totals, without
            // reloading items, which would drop the added ones, and without running the rules a
            // second time.
            BuildContract(client, contractBasket);
            UruchomModulyGratisow(client, contractBasket);
            BuildContract(client, contractBasket, skipItems: true, skipRules: true);
            return contractBasket;
        }

        /// <summary>
        /// Wywoluje silnik regul kooszyka i wyniki dopisuje do modelu koszyka.
        /// </summary>
        public void UruchomModulyGratisow(IKlient client, KoszykBll contractBasket)
        {
            // Sets prices of gift items. A gift item whose product is no longer available gets
            // quantity 0.
            UstawCenyDlaGratisow(contractBasket.BasketItems, contractBasket, client.JezykId, client, out var dostepneGratisy);

            List<RegulaCalegoKoszyka> zadaniaKoszyka = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IModulKoszykGratisy>(contractBasket, client);

            // Messages already on the basket are kept, and new ones are appended.
            List<Komunikat> komunikaty = contractBasket.Komunikaty == null ? new List<Komunikat>() : contractBasket.Komunikaty.ToList();

            // Modules are defined but there is nothing to pick from, so finalizing is blocked.
            if (zadaniaKoszyka.Any() && !dostepneGratisy.Any())
            {
                contractBasket.MoznaFinalizowacKoszyk = false;
                komunikaty.Add(CreateNotification("System posiada zdefiniowane moduły dla gratisów jednak nie ma gratisów do wyboru.", KomunikatRodzaj.Ostrzezenie, client.JezykId));
            }

            foreach (var zadanieKoszyka in zadaniaKoszyka)
            {
                // The handler is subscribed per rule and unsubscribed afterwards. Otherwise it
                // would keep adding messages on later runs of the same rule object.
                DodanieKomunikatuEventHandler dodajKomunikat = (sender, args) =>
                {
                    komunikaty.Add(args.Komunikat);
                };
                zadanieKoszyka.DodajWiadomosc += dodajKomunikat;

                WykonajReguleKoszyka(contractBasket, () => zadanieKoszyka.Wykonaj(contractBasket, client), zadanieKoszyka.Id, komunikaty, client.JezykId);
                zadanieKoszyka.DodajWiadomosc -= dodajKomunikat;
            }

            contractBasket.Komunikaty = komunikaty.ToArray();
        }

        /// <summary>
        /// The basket owner can differ from the requester. The owner then drives items, addresses,
        /// deliveries and payments, while the rules run with the requester.
        /// </summary>
        private void BuildContract(IKlient client, KoszykBll contractBasket, bool skipItems = false, bool skipRules = false)
        {
            IKlient basketClient;
            if (client.Id == contractBasket.KlientId)
            {
                basketClient = client;
            }
            else
            {
                basketClient = clientManager.Pobierz(contractBasket.KlientId, client);
            }

            if (!skipItems)
            {
                builder.BasketItems(contractBasket, basketClient);
            }

            valueBuilder.TotalWeight(contractBasket);
            valueBuilder.TotalVolume(contractBasket);

            builder.Address(contractBasket, basketClient);

            builder.AddressValidator(contractBasket, basketClient);

            // Deliveries and payments are resolved before the currency and value steps, and the
            // delivery values are computed from the delivery chosen here.
            HandleDeliveries(contractBasket, basketClient);
            HandlePayments(contractBasket, basketClient);

            valueBuilder.BasketCurrency(contractBasket);

            valueBuilder.TotalVatValueWithDiscount(contractBasket);

            valueBuilder.TotalWholesaleNetValueWithDiscount(contractBasket);

            valueBuilder.TotalWholesaleNetValueWithoutDiscount(contractBasket);

            valueBuilder.TotalWholesaleGrossValueWithDiscount(contractBasket);

            valueBuilder.TotalWholesaleGrossValueWithoutDiscount(contractBasket);

            valueBuilder.DeliveryNetValue(contractBasket, basketClient);

            valueBuilder.DeliveryGrossValue(contractBasket, basketClient);

            valueBuilder.TotalNetValue(contractBasket);

            valueBuilder.TotalGrossValue(contractBasket);

            valueBuilder.ProductsIdsVsQuantities(contractBasket);

            if (!skipRules)
            {
                contractBasket.Komunikaty = WykonajRegulyKoszykowe(contractBasket, client);
            }

        }

        /// <summary>
        /// Per-client cache of the stock-limit module check, kept for the lifetime of this
        /// instance.
        /// </summary>
        private Dictionary<long, bool> _czyJestWlaczonyModulPrzekroczonychStanow = new Dictionary<long, bool>();
        public KoszykiDostep(
            IRepoFactory repoFactory,
            IBasketBuilder builder, IBasketValueBuilder valueBuilder,
            IDiscount discount, IStatystyki statystyki,
            IClientManager clientManager, IKomunikatBll statementProvider,
            IProductStockVisualizer productStockVisualizer,
            IProduktyStanBll productStockProvider,
            IModulyDynamiczne dynamicModules,
            ICouponCodeProvider couponCodeProvider, ICacheBll cache,
            IPobieraniePozycjiDokumentu pobieraniePozycjiDokumentu,
            ISubkontaDostep subaccountAccess,
            ITranslationProvider translationProvider,
            IConfigBLL config,
            IAddress2Provider address2Provider,
            IDaneDostep daneDostep,
            IZadaniaDostep zadaniaDostep,
            IProfilKlientaDostep profilKlientaDostep,
            EvroTec.Hurt.Core.ModelBLL.Interfejsy.IProduktyKlienta produktyKlienta,
            EvroTec.Hurt.Core.ModelBLL.Interfejsy.IProduktyBazowe produktyBazowe,
            EvroTec.Hurt.Core.ModelBLL.Interfejsy.IKlienciDostep klienciDostep,
            EvroTec.Hurt.Core.ModelBLL.Interfejsy.IZamowieniaDostep zamowieniaDostep,
            ILog log,
            IBasketProductQuantityCheckService basketProductQuantityCheckService,
            IUploadProvider uploadProvider,
            IFileProvider fileProvider,
            IIndividualizationProvider individualizationProvider,
            IClientProvider clientProvider
            )
        {
            this.repoFactory = repoFactory;
            this.builder = builder;
            this.valueBuilder = valueBuilder;
            this.discount = discount;
            Statystyki = statystyki;
            this.clientManager = clientManager;
            this.statementProvider = statementProvider;
            this.productStockVisualizer = productStockVisualizer;
            this.productStockProvider = productStockProvider;
            _dynamicModules = dynamicModules;
            _couponCodeProvider = couponCodeProvider;
            _cache = cache;
            _pobieraniePozycjiDokumentu = pobieraniePozycjiDokumentu;
            // Locks go through the same cache instance the class uses.
            lockHelper = new LockHelper(_cache);
            _pobieraniePozycjiDokumentu = pobieraniePozycjiDokumentu;
            _subaccountAccess = subaccountAccess;
            _translationProvider = translationProvider;
            _config = config;
            _address2Provider = address2Provider;
            this.daneDostep = daneDostep;
            this.zadaniaDostep = zadaniaDostep;
            this.profilKlientaDostep = profilKlientaDostep;
            this.produktyKlienta = produktyKlienta;
            this.produktyBazowe = produktyBazowe;
            this.klienciDostep = klienciDostep;
            this.zamowieniaDostep = zamowieniaDostep;
            this.log = log;
            _basketProductQuantityCheckService = basketProductQuantityCheckService;
            _uploadProvider = uploadProvider;
            _fileProvider = fileProvider;
            _individualizationProvider = individualizationProvider;
            _clientProvider = clientProvider;
        }

        private void HandlePayments(KoszykBll contractBasket, IKlient basketClient)
        {
            builder.Payments(contractBasket, basketClient);
            builder.Payment(contractBasket, basketClient);
            // A stored payment that is no longer offered is cleared both in the database and in
            // the model. The name step that follows then sees no payment.
            if (contractBasket.PlatnoscId != null && contractBasket.Payment == null)
            {
                using (var repoWrapper = repoFactory.GetRepo())
                {
                    repoWrapper.Basket.ClearPaymentId(contractBasket.Id);
                    repoWrapper.SaveChanges();
                }
                contractBasket.PlatnoscId = null;
            }
            builder.PaymentName(contractBasket, basketClient);
        }

        private void HandleDeliveries(KoszykBll contractBasket, IKlient basketClient)
        {
            builder.Deliveries(contractBasket, basketClient);

            builder.Delivery(contractBasket, basketClient);

            // Same rule for deliveries: a stored delivery cost that is no longer offered is
            // cleared in both places.
            if (contractBasket.KosztDostawyId != null && contractBasket.Delivery == null)
            {
                using (var repoWrapper = repoFactory.GetRepo())
                {
                    repoWrapper.Basket.ClearDeliveryCostId(contractBasket.Id);
                    repoWrapper.SaveChanges();
                }
                contractBasket.KosztDostawyId = null;
            }
        }

        public void AddAutomaticBasketItem(ProduktKlienta prod, decimal ilosc, decimal cena, long dodajacezadanie,
            IKoszykiBLL koszyk, IKlient zadajacy)
        {
            // Only KoszykBll is supported. Any other implementation throws.
            KoszykBll koszykBLL = koszyk is KoszykBll kbll ? kbll : throw new Exception("Zły typ koszyka.");

            var jednostkaPodstawowa = prod.JednostkaPodstawowa;
            // Without a base unit the item cannot be saved, so it is logged and skipped rather
            // than thrown.
            if (jednostkaPodstawowa is null)
            {
                log.Error($"Nie można dodać autoamtycznie do koszyka produktu id: {prod.Id} z podowu braku jednostki miary - reguła koszykowa id: {dodajacezadanie} - omijam dodawanie tego produktu.");
                return;
            }

            // The negated hash of product id + price + task id marks rule-added items. Repeated
            // rule runs therefore update the same item instead of adding a copy. For example,
            // product 10, price 5.50 and task 3 hash the sum 18.50.
            var basketItemHash = -((decimal)prod.Id + cena + dodajacezadanie)
                .GetHashCode();
            var pozycja = koszykBLL.BasketItems
                .FirstOrDefault(x => x.ProduktId == prod.Id && x.TypPozycji == TypPozycjiKoszyka.RegulaKoszykowa && x.Hash == basketItemHash);
            if (pozycja == null)
            {
                pozycja = new KoszykPozycje()
                {
                    Hash = basketItemHash,
                    TypPozycji = TypPozycjiKoszyka.RegulaKoszykowa
                };
                koszykBLL.BasketItems.Add(pozycja);
            }

            pozycja.Produkt = prod;
            pozycja.Produkt.IdCechPRoduktu = prod.IdCechPRoduktu;
            pozycja.DodajaceZadanie = dodajacezadanie;
            pozycja.Ilosc = ilosc;
            pozycja.JednostkaId = jednostkaPodstawowa.Id;
            pozycja.KoszykId = koszykBLL.Id;
            pozycja.ProduktBazowyId = prod.Id;
            pozycja.ProduktId = prod.Id;
            pozycja.DataDodania = DateTime.Now;
            // A price of 0 or less leaves the item at its normal price.
            if (cena > 0)
            {
                pozycja.WymuszonaCenaNettoModul = cena;
            }

            // Rules are skipped here because this method is called from rules, and items are not
            // reloaded so the new item survives.
            BuildContract(zadajacy, koszykBLL, skipItems: true, skipRules: true);
        }

        public void AddAutomaticBasketItem(long produktId, decimal ilosc, decimal cena, long dodajacezadanie,
                                            IKoszykiBLL koszyk, IKlient zadajacy)
        {
            // Falls back to the base product wrapped for the client when the client's list lacks
            // it.
            var product = daneDostep.PobierzPojedynczy<ProduktKlienta>(produktId, zadajacy)
                ?? new ProduktKlienta(daneDostep.PobierzPojedynczy<ProduktBazowy>(produktId, zadajacy), zadajacy);
            AddAutomaticBasketItem(product, ilosc, cena, dodajacezadanie, koszyk, zadajacy);
        }

        public ParametrModulu<long, Komunikat>[] PobierzModulyGratisow(IKoszykiBLL koszyk, IKlient zadajacy)
        {
            List<ParametrModulu<long, Komunikat>> zwrot = new List<ParametrModulu<long, Komunikat>>();
            // Only modules whose condition returns a message are included.
            foreach (var zadanieGratisy in zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IModulKoszykGratisy>(koszyk, zadajacy).ToArray())
            {
                var zadanieGratisyInstancja = (IModulKoszykGratisy)zadanieGratisy;
                var komunikat = zadanieGratisyInstancja.KomunikatWarunku(koszyk, zadajacy);
                if (komunikat != null)
                {
                    zwrot.Add(new ParametrModulu<long, Komunikat> { Klucz = zadanieGratisy.Id, Wartosc = komunikat });
                }

            }
            return zwrot.ToArray();
        }

        public OdpowiedzKoszyk DodajPozycjeDoUlubionych(IKlient aktualnyKlient, long idProduktu, int aktualnyJezyk)
        {
            _clientProvider.AddProductToFavourite(aktualnyKlient.Id, idProduktu);

            var info = _translationProvider.Get("Dodano produkt do ulubionych", default(MiejsceFrazy), aktualnyJezyk);
            var odpowiedz = StworzOdpowiedz(info, KomunikatRodzaj.Sukces);
            ProduktKlienta produkt = BllBaza<EvrotecBllCalosc>.PobierzInstancje.DostepDane.PobierzPojedynczy<ProduktKlienta>(idProduktu, aktualnyKlient);
            produkt.JestWUlubionych = true;
            produkt.IdCechPRoduktu.Add(_config.CechaUlubione.Id);
            return new OdpowiedzKoszyk { Odpowiedzi = new List<OdpowiedzKoszykaDlaPozycji> { odpowiedz },CzyModal=true };

        }
        public OdpowiedzKoszyk UsunPozycjeZUlubionych(IKlient aktualnyKlient, long idProduktu, int aktualnyJezyk)
        {
            _clientProvider.RemoveProductFromFavorites(aktualnyKlient.Id, idProduktu);

            var info = _translationProvider.Get("Usunięto produkt z ulubionych", default(MiejsceFrazy), aktualnyJezyk);
            var odpowiedz = StworzOdpowiedz(info, KomunikatRodzaj.Informacja);
            ProduktKlienta produkt = daneDostep.PobierzPojedynczy<ProduktKlienta>(idProduktu, aktualnyKlient);
            produkt.JestWUlubionych = false;
            produkt.IdCechPRoduktu.Remove(_config.CechaUlubione.Id);
            return new OdpowiedzKoszyk { Odpowiedzi = new List<OdpowiedzKoszykaDlaPozycji> { odpowiedz }, CzyModal = true };
        }

        public OdpowiedzKoszyk DodajInformacjeOdDostepnosci(IKlient aktualnyKlient, long idProduktu, int aktualnyJezyk, string clientIp)
        {
            OdpowiedzKoszykaDlaPozycji odpowiedz = null;
            var produktyKlientaOczekujace = _clientProvider.GetAllAwaitedProductForClient(aktualnyKlient.Id);
            // A product the client already waits for only gets a message: no statistics event and
            // no second registration.
            if (!produktyKlientaOczekujace.IsNullOrEmpty() && produktyKlientaOczekujace.Contains(idProduktu))
            {
                string infom = _translationProvider.Get("Już wcześniej oczekiwałeś na ten produkt - poinformujemy Cię, kiedy produkt będzie dostępny", default(MiejsceFrazy), aktualnyJezyk);
                odpowiedz = StworzOdpowiedz(infom, KomunikatRodzaj.Sukces);
            }
            else
            {
                var product = daneDostep.PobierzPojedynczy<ProduktKlienta>(idProduktu, aktualnyKlient);
                if (product == null)
                {
                    // A product the client cannot see throws, before anything is recorded.
                    throw new ArgumentNullException($"There is no product id: {idProduktu} for client: {aktualnyKlient.Id}");
                }

                Statystyki.ZdarzenieProsbaOInformacjeODostepnosci(product, aktualnyKlient, clientIp);

                _clientProvider.AddProductToAwaited(aktualnyKlient.Id, idProduktu);

                string info = _translationProvider.Get("Poinformujemy Cię, kiedy produkt będzie dostępny", default(MiejsceFrazy), aktualnyJezyk);
                odpowiedz = StworzOdpowiedz(info, KomunikatRodzaj.Sukces);
                BllBaza<EvrotecBllCalosc>.PobierzInstancje.DostepDane.PobierzPojedynczy<ProduktKlienta>(idProduktu, aktualnyKlient).IdCechPRoduktu.Add(_config.CechaOczekiwanieNaDostepnosc.Id);
            }

            return new OdpowiedzKoszyk { Odpowiedzi = new List<OdpowiedzKoszykaDlaPozycji>() { odpowiedz }, CzyModal = true };
        }

        public OdpowiedzKoszyk WylaczInformacjeOdDostepnosci(IKlient aktualnyKlient, long idProduktu, int aktualnyJezyk)
        {
            _clientProvider.RemoveProductFromAwaited(aktualnyKlient.Id, idProduktu);

            string info = _translationProvider.Get("Nie będziemy informawać Cię już o dostępności tego produktu", default(MiejsceFrazy), aktualnyJezyk);
            var odpowiedz = StworzOdpowiedz(info, KomunikatRodzaj.Informacja);
            daneDostep.PobierzPojedynczy<ProduktKlienta>(idProduktu, aktualnyKlient).IdCechPRoduktu.Remove(_config.CechaOczekiwanieNaDostepnosc.Id);

            return new OdpowiedzKoszyk { Odpowiedzi = new List<OdpowiedzKoszykaDlaPozycji>() { odpowiedz }, CzyModal = true };
        }

        public void UstawCenyDlaGratisow(List<KoszykPozycje> pozycje, IKoszykiBLL koszyk, int aktualnyJezyk, IKlient aktualnyKlient, out IProduktKlienta[] dostepneGratisy)
        {
            var przekonwertowane = PobierzDostepneGratisy(koszyk, aktualnyJezyk, aktualnyKlient);
            dostepneGratisy = przekonwertowane.Select(x => x.Item1).ToArray();

            // No gift items means nothing to change. dostepneGratisy is still filled.
            if (pozycje.All(x => x.TypPozycji != TypPozycjiKoszyka.GratisowyModulKoszykowy))
            {
                return;
            }
            for (int i = 0; i < pozycje.Count; i++)
            {
                if (pozycje[i].TypPozycji == TypPozycjiKoszyka.GratisowyModulKoszykowy)
                {
                    IProduktKlienta pktGratisowy = dostepneGratisy.FirstOrDefault(x => x.Id == pozycje[i].ProduktId);
                    if (pktGratisowy != null)
                    {
                        // Replaced in place at the same index, so callers holding this list see
                        // the priced item.
                        pozycje[i] = new KoszykPozycjaWyliczonaCenaBLL(pozycje[i], pktGratisowy);
                    }
                    else
                    {
                        // A gift that is no longer available gets quantity 0. UaktualnijKoszyk
                        // then deletes it, or skips it if unsaved.
                        pozycje[i].Ilosc = 0;
                    }
                }
            }
        }

        private void CheckAndCorrectBasketParams(IKoszykiBLL koszyk, IKlient zadajacy, HashSet<long> dodatkowePola)
        {
            // A basket without extra parameters is left as is.
            if (koszyk?.DodatkoweParametry is null)
            {
                return;
            }

            Dictionary<long, DodatkowePoleKoszyka> newParameter = new Dictionary<long, DodatkowePoleKoszyka>();

            bool isChange = false;
            foreach (var param in koszyk.DodatkoweParametry)
            {
                if (!dodatkowePola.Contains(param.Key))
                {
                    isChange = true;
                    continue;
                }

                newParameter.Add(param.Key, param.Value);
            }
            // The dictionary is replaced only when some key was dropped, so an unchanged basket
            // keeps its original instance.
            if (isChange)
            {
                koszyk.DodatkoweParametry = newParameter;
            }
        }
    }
}
