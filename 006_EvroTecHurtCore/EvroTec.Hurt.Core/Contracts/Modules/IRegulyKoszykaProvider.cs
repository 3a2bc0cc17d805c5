/*
 * Declares the contract for basket rules. It covers looking up payment and delivery methods per
 * language, and picking the rules that apply to a given basket and requesting client. It also runs
 * rules at several points: on the basket, on empty baskets, on gifts, after order items are
 * created, after an order is created and on the saved order. It supplies admin dictionaries
 * filtered by key and value, and the stored rules and their conditions. Most lookups take a
 * language id, and rule selection takes both the basket and the client who asks.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Moduly;
using EvroTec.Hurt.Model.Web;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Modules
{
    public interface IRegulyKoszykaProvider
    {
        /// <summary>
        /// The id is nullable, so a caller may request a payment method without naming one.
        /// </summary>
        ISposobPlatnosci PobierzSposobPlatnosci(int? id, int jezykId);
        ISposobDostawy PobierzSposobDostawy(int? id, int jezykId);
        /// <summary>
        /// Selects whole-basket rules for the current basket and requesting client. The next
        /// several methods repeat this pattern for custom fields, system fields, post-add actions
        /// and fulfilling warehouse choice.
        /// </summary>
        RegulaCalegoKoszyka[] PobierzSpelnioneRegulyGratisow(IKoszykiBLL koszykAktualny, ClientLightDto klientZadajacy);
        RegulaCalegoKoszyka[] PobierzPolaWlasneKoszyka(IKoszykiBLL koszyk, ClientLightDto zadajacy);
        RegulaCalegoKoszyka[] PobierzPolaSystemowe(IKoszykiBLL aktualnyKoszyk, ClientLightDto klientZadajacy);
        RegulaKoszykaBaza[] PobierzDostepnePolaKoszyka(int jezykId);
        RegulaKoszykaBaza[] PobierzAktywneReguly(int jezykId);
        RegulaCalegoKoszyka[] PobierzAkcjePoDodaniuProduktuDoKoszyka(IKoszykiBLL aktualnyKoszyk, ClientLightDto klientZadajacy);
        bool CzyJestWlaczonyModulPrzekroczonychStanow();
        RegulaCalegoKoszyka[] PobierzRegulyWyboruMagazynuRealizujacego(IKoszykiBLL aktualnyKoszyk, ClientLightDto klientZadajacy);
        void WykonajRegulyNaZapisanymZamowieniu(Zamowienie zamowienie, IKoszykiBLL koszyk, ClientDto klientKoszyka, ClientDto klientZadajacy, int jezykId);
        /// <summary>
        /// The bool result comes with three out values: messages, a set of int basket rule ids, and
        /// a map from long keys to int sets of rules. A caller must declare all three. When
        /// pominRegulyGratisowe is true, gift rules are meant to be skipped.
        /// </summary>
        bool WykonajRegulyNaKoszyku<T>(IKoszykiBLL aktualnyKoszyk, ClientDto klientKoszyka, ClientDto klientZadajacy, int jezykId, bool pominRegulyGratisowe, out List<Komunikat> komunikatyout, out HashSet<int> regulyKoszykaBlokujaceFinalizacje, out Dictionary<long, HashSet<int>> regulyPozycjeBlokujaceFinalizacje);
        RegulaCalegoKoszyka PobierzReguleCalegoKoszyka(int jezykId, long regulaId);
        /// <summary>
        /// Runs for one newly created order item, receiving both the created order item and the
        /// basket item it came from.
        /// </summary>
        void WykonajRegulyPoStworzeniuPozycjiZamowienia(IKoszykiBLL aktualnyKoszyk, ClientDto klientKoszyka, int jezykId, OrderB2BItemDto stworzonaPozycja, BasketItemDto pozycjaKoszyka, ClientDto zadajacy);
        void WykonajRegulyPoStworzeniuZamowienia(int jezykId, Zamowienie zamowienie, IKoszykiBLL aktualnyKoszyk, List<OrderB2BItemDto> pozycje, ClientDto klientKoszyka, ClientDto klientZadajacy);
        /// <summary>
        /// The caller supplies the message list here, whereas the gift method below creates its own
        /// through out. Both take the concrete KoszykBll, not IKoszykiBLL.
        /// </summary>
        void WykonajRegulyPustegoKoszyka(KoszykBll aktualnyKoszyk, ClientDto klientZadajacy, List<Komunikat> komunikaty);
        void WykonajRegulyGratisow(IProduktKlienta[] dostepneGratisy, KoszykBll aktualnyKoszyk, ClientDto klientZadajacy, out List<Komunikat> komunikaty);
        void SprawdzRegulyKoszyka();
        /// <summary>
        /// The language id is nullable here, unlike most other lookups in this contract.
        /// </summary>
        ISposobDostawy[] PobierzSposobyDostawy(int? jezykId);
        ISposobPlatnosci[] PobierzSposobyPlatnosci(int? jezykId);
        RegulaCalegoKoszyka PobierzWalidatorZewnetrznyAdresow(int jezykId);
        /// <summary>
        /// Returns conditions keyed by int, and takes the basket's client and the requesting client
        /// separately.
        /// </summary>
        Dictionary<int, IWarunekWartosciKoszyka> PobierzSpelnioneSposobyDostawyZWarunkiemWartosciKoszyka(IKoszykiBLL basket, ClientLightDto basketClient, ClientLightDto requestingClient);
        BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe.IWyborAdresu PobierzReguleWyboruAdresu(int jezykId);
        /// <summary>
        /// Each dictionary method narrows its string pairs by a list of keys and a value filter for
        /// the given language.
        /// </summary>
        Dictionary<string, string> PobierzSposobyDostawySlownik(List<string> keyFilter, string valueFilter, int jezykId);
        Dictionary<string, string> PobierzPolaWlasneKoszykaSlownik(List<string> keyFilter, string valueFilter, int jezykId);
        Dictionary<string, string> PobierzSposobyPlatnosciSlownik(List<string> keyFilter, string valueFilter, int jezykId);
        Dictionary<string, string> PobierzRegulyKoszykaSlownik(List<string> keyFilter, string valueFilter, int jezykId);
        BLL.ZadaniaDlaZamowienia.ZadaniaCalegoZamowienia[] PobierzZadaniaCalegoZamowienia(int jezykId);
        RegulaKoszykaBaza[] PobierzWszystkieReguly(int jezykId);
        /// <summary>
        /// Returns an int for the added rule, while adding conditions below returns nothing.
        /// </summary>
        int DodajRegule(RegulaKoszykaBaza regula);
        /// <summary>
        /// The language id is optional and defaults to null.
        /// </summary>
        void AktualizujParametryReguly(RegulaKoszykaBaza regula, int? jezykId = null);
        void DodajWarunki(List<WarunekRegulyKoszykaBaza> warunkiDoDodania);
        void AktualizujWarunekKoszyka(WarunekRegulyKoszykaBaza warunek);
        WarunekRegulyKoszykaBaza[] PobierzWarunkiDlaReguly(RegulaKoszykaBaza regula);
        /// <summary>
        /// Maps an int key to an array of conditions, across all rules.
        /// </summary>
        Dictionary<int, WarunekRegulyKoszykaBaza[]> PobierzWszystkieWarunkiPoRegulaId();
        void UsunRegulyKoszyka(int[] ids);
        void UsunWarunkiKoszyka(int[] ids);
        ISposobDostawy[] PobierzSposobyDostawyDlaKoszyka(IKoszykiBLL koszykAktualny, ClientLightDto klientZadajacy);
        ISposobPlatnosci[] PobierzSposobyPlatnosciDlaKoszyka(IKoszykiBLL koszykAktualny, ClientLightDto klientZadajacy);
    }
}
