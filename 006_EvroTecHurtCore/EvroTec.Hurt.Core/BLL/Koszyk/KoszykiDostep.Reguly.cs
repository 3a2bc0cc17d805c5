/*
 * Runs the rule and task pipeline on a basket and provides basket reads, patches and deletion,
 * with checks that the client owns the basket. WykonajRegulyKoszykowe is the entry point for
 * rules. It resets item state, runs item rules and then whole-basket rules obtained from
 * zadaniaDostep, applies extra discounts, and returns the collected messages sorted by priority.
 * Whole-basket rules record their ids in IdRegulKtoreZostalyUruchomione on the shared basket
 * object, and any rule returning false clears MoznaFinalizowacKoszyk. Each repository method opens
 * its own repo from repoFactory, validates ownership inside it, changes data and then calls
 * SaveChanges.
 */
namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AutoMapper;
    using log4net;
    using ServiceStack.Common.Extensions;
    using EvroTec.Hurt.Core.BLL.Exceptions;
    using EvroTec.Hurt.Core.BLL.Interfejsy;
    using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
    using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
    using EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia;
    using EvroTec.Hurt.Core.Contracts;
    using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
    using EvroTec.Hurt.Core.Contracts.Builders;
    using EvroTec.Hurt.Core.Contracts.BusinessLogic;
    using EvroTec.Hurt.Core.Contracts.Factories;
    using EvroTec.Hurt.Core.Contracts.Managers;
    using EvroTec.Hurt.Core.Contracts.Providers;
    using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
    using EvroTec.Hurt.Core.Contracts.Visualizers;
    using EvroTec.Hurt.Core.Contracts.Wrappers;
    using EvroTec.Hurt.Core.DostepDane;
    using EvroTec.Hurt.Core.FunkcjonalnosciModulowe;
    using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
    using EvroTec.Hurt.Core.Helper;
    using EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty;
    using EvroTec.Hurt.Core.ModelBLL;
    using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
    using EvroTec.Hurt.Model;
    using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
    using EvroTec.Hurt.Model.Enums;
    using EvroTec.Hurt.Model.Exceptions;
    using EvroTec.Hurt.Model.Extensions;
    using EvroTec.Hurt.Model.Interfaces;
    using EvroTec.Hurt.Model.Web;

    /// <summary>
    /// Klasa z metodami pracujacymi na koszyku
    /// </summary>
    public partial class KoszykiDostep : IKoszykiDostep
    {
        /// <summary>
        /// The repo factory
        /// </summary>
        private readonly IRepoFactory repoFactory;

        /// <summary>
        /// The builder
        /// </summary>
        private readonly IBasketBuilder builder;

        /// <summary>
        /// The value builder
        /// </summary>
        private readonly IBasketValueBuilder valueBuilder;

        /// <summary>
        /// The discount
        /// </summary>
        private readonly IDiscount discount;

        /// <summary>
        /// The client manager
        /// </summary>
        private readonly IClientManager clientManager;

        /// <summary>
        /// The statement provider
        /// </summary>
        private readonly IKomunikatBll statementProvider;

        /// <summary>
        /// The product stock visualizer
        /// </summary>
        private readonly IProductStockVisualizer productStockVisualizer;

        /// <summary>
        /// The product stock provider
        /// </summary>
        private readonly IProduktyStanBll productStockProvider;

        /// <summary>
        /// An instance of class that has methods responsible for managing statistics.
        /// </summary>
        private IStatystyki Statystyki;

        private IModulyDynamiczne _dynamicModules;

        private readonly ICouponCodeProvider _couponCodeProvider;

        private readonly IPobieraniePozycjiDokumentu _pobieraniePozycjiDokumentu;

        private readonly ICacheBll _cache;

        private readonly ISubkontaDostep _subaccountAccess;


        #region Zadania
        /// <summary>
        /// Source of the matching item rules and whole-basket rules used by every rule-running
        /// method below.
        /// </summary>
        private readonly IZadaniaDostep zadaniaDostep;
        #endregion

        /// <summary>
        /// Receives the error when a whole-basket rule throws, and the info entry when the message
        /// list is found null.
        /// </summary>
        private readonly ILog log;

        private readonly IProfilKlientaDostep profilKlientaDostep;

        private readonly IProduktyKlienta produktyKlienta;

        private readonly IProduktyBazowe produktyBazowe;

        private readonly IKlienciDostep klienciDostep;

        private readonly IZamowieniaDostep zamowieniaDostep;

        private readonly IBasketProductQuantityCheckService _basketProductQuantityCheckService;

        private readonly ITranslationProvider _translationProvider;

        private readonly ILockHelper lockHelper;
        private readonly IDaneDostep daneDostep;
        /// <summary>
        /// Loads the delivery address in WykonajZadaniaNaKoszyku when the basket has only an
        /// AdresId.
        /// </summary>
        private readonly IAddress2Provider _address2Provider;
        private readonly Hurt.Model.Interfaces.IConfigBLL _config;
        private readonly IUploadProvider _uploadProvider;
        private readonly IFileProvider _fileProvider;
        private readonly IIndividualizationProvider _individualizationProvider;
        private readonly IClientProvider _clientProvider;



        /// <summary>
        /// Resets extra discount, extra discount list and task-set messages before rules run, so
        /// values written by a previous rule pass do not stay on the item and get mixed with the
        /// new results.
        /// </summary>
        private void WyczyscDodatkoweParametryDlaPozycjiKoszyka(IKoszykPozycja pozycja)
        {
            pozycja.RabatDodatkowy = 0m;
            pozycja.DodatkoweRabaty = null;
            pozycja.KomunikatyUstawionePrzezZadaniaDlaPozycji = null;
        }

        /// <summary>
        /// Item rules are started through zadaniaDostep. Both out results (blocking rule ids and
        /// invalid items) are discarded here, so only messages added to komunikaty come back.
        /// </summary>
        private void WykonajRegulyPozycjiKoszyka(KoszykBll koszyk, IKlient zadajacy, List<Komunikat> komunikaty)
        {
            zadaniaDostep.UruchomRegulyDlaPozycjiKoszyka<IModulStartowy>(koszyk, zadajacy, komunikaty,
                    out _, out List<IKoszykPozycja> _);
        }

        /// <summary>
        /// Runs one whole-basket rule and folds its result into the basket. The rule id is recorded
        /// before the action runs, so it is listed even if the action throws. This method only ever
        /// sets MoznaFinalizowacKoszyk to false. For example, if three rules return true, false and
        /// true, the flag ends false after the second, and the third does not restore it.
        /// </summary>
        private void WykonajReguleKoszyka(KoszykBll koszyk, Func<bool> akcja, long idZadania, List<Komunikat> komunikaty, int languageId)
        {
            bool tamUruchomil;

            try
            {
                // The containment check keeps IdRegulKtoreZostalyUruchomione free of duplicates
                // when the same rule id comes up again on the same basket.
                if (!koszyk.IdRegulKtoreZostalyUruchomione.Contains(idZadania))
                {
                    koszyk.IdRegulKtoreZostalyUruchomione.Add(idZadania);
                }
                tamUruchomil = akcja();
            }
            catch (Exception err)
            {
                // A throwing rule does not stop the loop. A user message of kind Blad, in the
                // requester's language, and a log entry with the exception replace it.
                string wiadMailSys = $"Nie udało sie uruchomić akcji koszyka id: {idZadania}.";
  
                komunikaty.Add(CreateNotification(wiadMailSys, KomunikatRodzaj.Blad, languageId));

                log.Error(wiadMailSys, err);

                // A rule that threw is treated as passed, so an exception does not block
                // finalisation. Only an explicit false return does.
                tamUruchomil = true;
            }

            if (!tamUruchomil)
            {
                koszyk.MoznaFinalizowacKoszyk = false;
            }
        }

        /// <summary>
        /// Used only when the basket has no items. It runs the rules matched for the empty-basket
        /// group through the same wrapper as whole-basket rules.
        /// </summary>
        private void WykonajRegulyPustegoKoszyka(KoszykBll koszyk, IKlient zadajacy,
            List<Komunikat> komunikaty)
        {
            var zadanieKoszykaKtorePasuja = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IRegulyKoszykPusty>(koszyk, zadajacy);

            foreach (var zadanieKoszyka in zadanieKoszykaKtorePasuja)
            {
                // The handler copies each message a rule raises into the shared list for this run
                // only.
                DodanieKomunikatuEventHandler dodajKomunikat = (sender, args) =>
                {
                    komunikaty.Add(args.Komunikat);
                };
                zadanieKoszyka.DodajWiadomosc += dodajKomunikat;

                WykonajReguleKoszyka(koszyk, () => zadanieKoszyka.Wykonaj(koszyk, zadajacy), zadanieKoszyka.Id, komunikaty, zadajacy.JezykId);
                // Unsubscribing after each rule stops later runs on the same rule object from
                // adding to this run's list. WykonajReguleKoszyka catches exceptions, so this line
                // is reached even when the rule throws.
                zadanieKoszyka.DodajWiadomosc -= dodajKomunikat;
            }
        }

        /// <summary>
        /// Whole-basket pass. The basket parameters are checked first, then every matched rule runs
        /// except gift-module rules.
        /// </summary>
        private void WykonajRegulyCalegoKoszyka(KoszykBll koszyk, IKlient zadajacy, 
            List<Komunikat> komunikaty)
        {
            var zadaniaKoszykaKtorePasuja = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<IModulStartowy>(koszyk, zadajacy);

            // Ids of matched rules that also implement IPoleWlasneKoszyka are collected into a set
            // and passed on to the parameter check before any rule runs.
            var idRegulBlokujacych = zadaniaKoszykaKtorePasuja.Where(x => x is IPoleWlasneKoszyka).Select(x => x.Id).ToHashSet();
            CheckAndCorrectBasketParams(koszyk, zadajacy, idRegulBlokujacych);

            foreach (var zadanieKoszyka in zadaniaKoszykaKtorePasuja)
            {
                // Rules implementing IModulKoszykGratisy are matched but not executed in this
                // pass.
                if (zadanieKoszyka is IModulKoszykGratisy)
                {
                    continue;
                }
                DodanieKomunikatuEventHandler dodajKomunikat = (sender, args) =>
                {
                    komunikaty.Add(args.Komunikat);
                };
                zadanieKoszyka.DodajWiadomosc += dodajKomunikat;

                WykonajReguleKoszyka(koszyk, () => zadanieKoszyka.Wykonaj(koszyk, zadajacy), zadanieKoszyka.Id, komunikaty, zadajacy.JezykId);
                zadanieKoszyka.DodajWiadomosc -= dodajKomunikat;
            }
        }

        /// <inheritdoc/>
        public Komunikat[] WykonajRegulyKoszykowe(KoszykBll koszyk, IKlient zadajacy)
        {
            // Created here and never reassigned, so every helper below appends to this same list.
            List<Komunikat> komunikaty = new List<Komunikat>();
            var pozycjeKoszyka = koszyk.BasketItems;

            // An empty basket takes a separate path. Only empty-basket rules run, and item rules,
            // whole-basket rules, the discount step and clearing of TemporaryRulesVariables are
            // skipped.
            if (pozycjeKoszyka.IsEmpty())
            {
                WykonajRegulyPustegoKoszyka(koszyk, zadajacy, komunikaty);

                // Messages are sorted ascending by Priorytet. OrderBy puts null keys first, so
                // messages without a priority come before those with one.
                return komunikaty?.OrderBy(x => x?.Priorytet).ToArray();
            }
            else
            {
                foreach (var item in pozycjeKoszyka)
                {
                    // Brochure items get quantity 0 on every rule run, before the rules see the
                    // basket.
                    if (item.TypPozycji == TypPozycjiKoszyka.Broszura)
                    {
                        item.Ilosc = 0;
                    }

                    WyczyscDodatkoweParametryDlaPozycjiKoszyka(item);
                }
            }

            // Order matters: item rules run before whole-basket rules, so whole-basket rules see
            // item state the item rules have already set.
            WykonajRegulyPozycjiKoszyka(koszyk, zadajacy, komunikaty);
            WykonajRegulyCalegoKoszyka(koszyk, zadajacy, komunikaty);
            // Extra discounts are set last, after both rule passes have written RabatDodatkowy and
            // DodatkoweRabaty on the items.
            UstawRabatDodatkowyDlaPozycjiKoszykowych(pozycjeKoszyka.Select(x => (IKoszykPozycja)x).ToList(), zadajacy.JezykId);

            // Rule scratch data lives only for the length of one run.
            koszyk.TemporaryRulesVariables = null;

            if (komunikaty == null)
            {
                log.Info("Kolekcja komunikatów jest pusta - nie powinna być taka nigdy. Id akcji uruchomionych: " + koszyk.IdRegulKtoreZostalyUruchomione.ToJSON());
                return null;
            }

            return komunikaty?.OrderBy(x => x?.Priorytet).ToArray();
        }

        /// <inheritdoc/>
        public void WykonajZadaniaNaPozycjiZamowienia<T>(ZamowieniaProduktyBLL pozycja, KoszykPozycje koszykPozycja, IList<ZadaniaPozycjiZamowienia> zadania, IKlient zadajacy) where T : IGrupaZadania
        {
            // Each order-item task runs only if its own criteria accept this basket item, order
            // item and requester. Tasks that decline are skipped silently.
            foreach (var zadanie in zadania)
            {
                if (zadanie.CzySpelniaKryteria(koszykPozycja, pozycja, zadajacy))
                {
                    zadanie.Wykonaj(koszykPozycja, pozycja, zadajacy);
                }
            }
        }

        /// <summary>
        /// Returns true only if the item rules pass and every matched whole-basket rule returns
        /// true. For example, if rules 5 and 8 return false, idRegulBlokujacych becomes [5, 8] and
        /// the result is false. Unlike WykonajReguleKoszyka, exceptions from rules propagate and
        /// rule messages are not subscribed.
        /// </summary>
        public bool WykonajZadaniaNaKoszyku<T>(IKoszykiBLL koszyk, IKlient zadajacy, out List<long> idRegulBlokujacych, out Dictionary<long, HashSet<long>> idRegulPozycjiBlokujacych) where T : IGrupaZadania
        {
            List<Komunikat> komunikaty = new List<Komunikat>();

            // The item rules' result is the starting value for wynik. Whole-basket rules can only
            // turn it to false.
            var wynik = zadaniaDostep.UruchomRegulyDlaPozycjiKoszyka<T>(koszyk, zadajacy, komunikaty, out idRegulPozycjiBlokujacych, out List<IKoszykPozycja> niepoprawniPozycjeZRegul);

            // The address is loaded only when it is missing and an id is present, so rules that
            // run afterwards can read koszyk.Adres.
            if (koszyk.Adres == null)
            {
                if (koszyk.AdresId.HasValue)
                {
                    koszyk.Adres = _address2Provider.GetSingle(koszyk.AdresId.Value, zadajacy.JezykId);
                }
            }

            // Filled only by whole-basket rules. Blocking item rules come back through
            // idRegulPozycjiBlokujacych, keyed by a long id.
            idRegulBlokujacych = new List<long>();
            var zadaniaCalegoKoszyka = zadaniaDostep.PobierzZadaniaKoszykaKtorePasuja<T>(koszyk, zadajacy);
            foreach (var zadanieCalegoKoszyka in zadaniaCalegoKoszyka)
            {
                if(!koszyk.IdRegulKtoreZostalyUruchomione.Contains(zadanieCalegoKoszyka.Id))
                {
                    koszyk.IdRegulKtoreZostalyUruchomione.Add(zadanieCalegoKoszyka.Id);
                }

                // Every matched rule runs even after one fails, so all blocking ids are collected,
                // not just the first.
                if(!zadanieCalegoKoszyka.Wykonaj(koszyk, zadajacy))
                {
                    wynik = false;

                    idRegulBlokujacych.Add(zadanieCalegoKoszyka.Id);
                }
            }

            // Only a concrete KoszykBll is passed to UaktualnijKoszyk. Other IKoszykiBLL
            // implementations skip the update.
            if (koszyk is KoszykBll)
            {
                UaktualnijKoszyk(koszyk as KoszykBll, zadajacy, true);
            }

            return wynik;
        }

        /// <summary>
        /// Wykonuje zadania bedace opisane na koszyku
        /// </summary>
        /// <param name="zamowienie">Utworzone zamówienie</param>
        /// <param name="koszyk">Koszyk na którym wykonywane sa zadania</param>
        /// <param name="pozycjeZamowienia">Pozycje zamówienia</param>
        /// <param name="zamowieniaZadanie">Zadania całego zamówienia</param>
        /// <param name="zadajacy">Klient składający zamówienie</param>
        private void WykonajZadaniaNaZamowieniu<T>(Zamowienie zamowienie, IKoszykiBLL koszyk, List<ZamowieniaProduktyBLL> pozycjeZamowienia, List<ZadaniaCalegoZamowienia> zamowieniaZadanie, IKlient zadajacy) where T : IGrupaZadania
        {
            // Order-level tasks run in list order with the same order, basket and item list, so a
            // later task sees changes made by earlier ones.
            foreach (var zadanieCalegoZ in zamowieniaZadanie)
            {
                zadanieCalegoZ.WykonajZadanie(zamowienie, koszyk, pozycjeZamowienia, zadajacy);
            }
        }

        /// <summary>
        /// Wykonuje zadania bedace opisane na koszyku
        /// </summary>
        /// <param name="order">Utworzone zamówienie</param>
        /// <param name="user">Klient - za którego składane jest zamówienie</param>
        /// <param name="tasks">Zapisane zadania zamówienia</param>
        private void WykonajZadaniaNaZamowieniu<T>(Zamowienie order, IKlient user, List<SavedOrderTask> tasks) where T : IGrupaZadania
        {
            // An empty task list returns at once, before any task is touched.
            if (!tasks.Any())
            {
                return;
            }

            foreach (var task in tasks)
            {
                task.ExecuteTask(order, user);
            }
        }

        /// <inheritdoc/>
        public void UpdateBasketItemIndividualization(long clientId, long basketId, long basketItemId, long individualizationId, string[] individualizationValue)
        {
            // Validation, update and save share one repo. A failed ownership check throws before
            // anything is changed or saved.
            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                // Checks both levels: the client owns the basket, and the basket contains the
                // item.
                ValidateBasketItemPermission(clientId, basketId, basketItemId, repo);

                repo.BasketItem.UpdateBasketItemIndividualization(basketItemId, individualizationId, individualizationValue);

                // Changes are written only here, after the update has run.
                repo.SaveChanges();
            }
        }
        /// <inheritdoc/>
        public void PatchBasketItem(long clientId, long basketId, long basketItemId, Dictionary<BasketItemPatchAttribute, object> propertiesNamesVsValues)
        {
            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                ValidateBasketItemPermission(clientId, basketId, basketItemId, repo);

                repo.BasketItem.PatchBasketItem(basketItemId, propertiesNamesVsValues);

                repo.SaveChanges();
            }
        }

        /// <inheritdoc/>
        public void PatchBasket(long clientId, long basketId, Dictionary<BasketPatchAttribute, object> propertiesNamesVsValues)
        {
            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                ValidateBasketPermission(clientId, basketId, repo);

                repo.Basket.PatchBasket(basketId, propertiesNamesVsValues);

                repo.SaveChanges();
            }
        }

        /// <inheritdoc/>
        public void DeleteBasket(long clientId, long basketId)
        {
            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                // Throws ImpossibleOperationException for a basket the client does not own. In
                // that case the acceptance cleanup below is never reached.
                ValidateBasketPermission(clientId, basketId, repo);

                repo.Basket.DeleteBasket(basketId);

                repo.SaveChanges();
            }

            // Basket acceptances are removed only after the repo has saved the deletion and been
            // disposed.
            this._subaccountAccess.UsunAkceptacjeKoszyka(basketId);
        }

        /// <inheritdoc/>
        public void AddBasketItem(KoszykBll basket, KoszykPozycje basketItem)
        {
            // The item is added to the in-memory basket only. Nothing here writes it to the
            // repository.
            basket.BasketItems.Add(basketItem);
            // Called after the add so the product-to-quantity data built from the basket includes
            // the new item.
            valueBuilder.ProductsIdsVsQuantities(basket);
        }

        /// <inheritdoc/>
        public KoszykBll GetBasket(IKlient client, long basketId, IKlient staff = null)
        {
            // All three getters share ProcessBasket and differ only in the loader lambda: by id,
            // by name, or the client's first basket. The name variant always passes a null staff.
            return ProcessBasket(client, (repo) => 
            repo.Basket.GetBasket(client.Id, basketId), staff);
        }

        /// <inheritdoc/>
        public KoszykBll GetBasket(IKlient client, string basketName)
        {
            return ProcessBasket(client, (repo) =>
                repo.Basket.GetBasket(client.Id, basketName), null);
        }

        /// <inheritdoc/>
        public KoszykBll GetFirstBasket(IKlient client, IKlient staff = null)
        {
            return ProcessBasket(client, (repo) => 
            repo.Basket.GetFirstBasket(client.Id), staff);
        }

        /// <inheritdoc/>
        public BasketHeader GetBasketHeader(IEvrotecHelper evrotecHelper, long basketId)
        {
            // The basket is loaded with the current client's id, so another client's basket id is
            // looked up under that client.
            KoszykBll basket;
            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                basket = repo.Basket.GetBasket(evrotecHelper.AktualnyKlient.Id, basketId);
                // Acceptor ids must be set before mapping, because CreateBasketFrontName chooses
                // the "to accept" label from this list.
                basket.KlienciMogacyAkceptowacKoszyk = repo.Basket.GetClientsIdsWhichCanAcceptBasket(basket.Id);
            }
           
            
            return MapToBasketHeader(basket, evrotecHelper);
        }

        /// <inheritdoc/>
        public List<BasketHeader> GetBasketsHeaders(IEvrotecHelper evrotecHelper)
        {
            List<KoszykBll> baskets;

            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                baskets = repo.Basket.GetBaskets(evrotecHelper.AktualnyKlient.Id);
                // Baskets hidden from the front end are removed before acceptor ids are loaded, so
                // only visible baskets are queried.
                baskets = baskets.Where(x => x.PokazujNaFroncie).ToList();
                SetClientsIdsWhichCanAcceptBasket(baskets, repo);
            }

            List<BasketHeader> basketBigData = new List<BasketHeader>();
            foreach (var item in baskets)
            {
                var basketHeader = MapToBasketHeader(item, evrotecHelper);
                basketBigData.Add(basketHeader);
            }

            return basketBigData;
        }

        /// <inheritdoc/>
        public List<string> GetBasketsNames(long clientId)
        {
            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                return repo.Basket.GetBasketsNames(clientId);
            }
        }

        /// <inheritdoc/>
        public List<BasketBrief> GetBasketsBriefs(long clientId)
        {
            using (IRepoWrapper repo = repoFactory.GetRepo())
            {
                return repo.Basket.GetBasketsBriefs(clientId);
            }
        }

        /// <summary>
        /// Checks if given user has basket for that <paramref name="clientId"/>
        /// </summary>
        /// <param name="clientId">ClientId</param>
        /// <param name="basketId">BasketId</param>
        /// <param name="repo">Reference of repo wrapper</param>
        private void ValidateBasketPermission(long clientId, long basketId, IRepoWrapper repo)
        {
            // Ownership check: all of the client's basket ids are fetched, and the given id must
            // be among them.
            if (!repo.Basket.GetBasketsIds(clientId).Contains(basketId))
            {
                throw new ImpossibleOperationException(basketId, "BasketId", "Client does not have basket with given id.");
            }
        }

        /// <summary>
        /// Checks if given user has given basket and basket item for that <paramref name="clientId"/>
        /// </summary>
        /// <param name="clientId">ClientId</param>
        /// <param name="basketId">BasketId</param>
        /// <param name="basketItemId">Basket item id</param>
        /// <param name="repo">Repo wrapper</param>
        private void ValidateBasketItemPermission(long clientId, long basketId, long basketItemId, IRepoWrapper repo)
        {
            ValidateBasketPermission(clientId, basketId, repo);

            // Runs after the basket check, so an item id is only looked up within a basket the
            // client owns.
            if (!repo.BasketItem.GetBasketItemIds(basketId).Contains(basketItemId))
            {
                throw new ImpossibleOperationException(basketItemId, "BasketItemId", $"Client does not have basket item with given id for basket: {basketId}.");
            }
        }

        /// <summary>
        /// Maps KoszykBLL to BasketHeader.
        /// </summary>
        /// <param name="contractBasket">Contract/Model of basket.</param>
        /// <param name="evrotecHelper">Evrotec helper.</param>
        /// <returns>Basket header.</returns>
        private BasketHeader MapToBasketHeader(KoszykBll contractBasket, IEvrotecHelper evrotecHelper)
        {
            // Only id, display name and modification date reach the header. Other basket data is
            // dropped here.
            string frontName = CreateBasketFrontName(contractBasket, evrotecHelper);

            return new BasketHeader
            {
                Id = contractBasket.Id,
                FrontName = frontName,
                ModificationDate = contractBasket.DataModyfikacji 
            };
        }

        /// <summary>
        /// Creates name of basket - to display to user.
        /// </summary>
        /// <param name="koszyk">Basket</param>
        /// <returns>Name of basket to display to user.</returns>
        private string CreateBasketFrontName(KoszykBll koszyk, IEvrotecHelper evrotecHelper)
        {
            // All translations below use this user's language. Its name is also the value inserted
            // in the "to accept" label.
            IKlient currentUser = koszyk.Klient(evrotecHelper.AktualnyKlient);
            // The label is chosen by priority: pending acceptance, then a last status of
            // Odrzucony, then the basket's own name, then the translated default. For example, a
            // named basket whose last status change is Odrzucony shows the rejection label, not
            // its name.
            if (!koszyk.KlienciMogacyAkceptowacKoszyk.IsNullOrEmpty())
            {
                return _translationProvider.Get("Do akceptacji: {0}", default(MiejsceFrazy), currentUser.JezykId, currentUser.Nazwa);
            }
            else if (!koszyk.HistoriaZmianStatusow.IsNullOrEmpty() && koszyk.HistoriaZmianStatusow.Last().Staus == StatusKoszyka.Odrzucony)
            {
                // The rejecting client is loaded by the KlientId of the last status entry, and its
                // name is inserted into the label.
                var client = daneDostep.PobierzPojedynczy<Klient>(koszyk.HistoriaZmianStatusow.Last().KlientId, null, evrotecHelper);
                return _translationProvider.Get("Odrzucony przez: {0}", default(MiejsceFrazy), currentUser.JezykId, client.Nazwa);
            }
            else if (!string.IsNullOrWhiteSpace(koszyk.Nazwa))
            {
                // A name made only of whitespace does not count and falls through to the default
                // label.
                return koszyk.Nazwa;
            }
            else
            {
                return _translationProvider.Get("Domyślny", languageId: currentUser.JezykId);
            }
        }
    }

}
