/*
 * Stores RegulaKoszykaBaza rules in the RegulaKoszyka table and WarunekRegulyKoszykaBaza
 * conditions in WarunekRegulyKoszyka, each through its own TabelaObiektowModulow over one shared
 * IQueryWrapper. Conditions are linked to a rule only through the RegulaId each one already
 * carries, so the Id returned by DodajRegule has to be set on them before DodajWarunki.
 * AktualizujParametryReguly ignores jezykId and rewrites only the Parametry column of the row
 * found by regula.Id. Removal works per table on arrays of row Ids. The rest of
 * IRegulyKoszykaProvider is implemented explicitly and throws NotSupportedException.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka;
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Moduly;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model;
using System.Collections.Generic;
using System;

namespace EvroTec.Hurt.Core.Modules
{
    /// <summary>
    /// Reguły koszyka (RegulaKoszyka) i ich warunki (WarunekRegulyKoszyka); s61_011 przenosi je tam z Zadanie.
    /// </summary>
    public class RegulyKoszykaProvider : IRegulyKoszykaProvider
    {
        /// <summary>
        /// Rule table; Dodaj is called here without a regulaId, so rule rows always get NULL in
        /// RegulaId.
        /// </summary>
        private readonly TabelaObiektowModulow reguly;
        /// <summary>
        /// Condition table, the only one in this class whose rows are written with a RegulaId.
        /// </summary>
        private readonly TabelaObiektowModulow warunki;

        /// <summary>
        /// Both tables use the same IQueryWrapper instance, so rule and condition writes go through
        /// one connection.
        /// </summary>
        public RegulyKoszykaProvider(IQueryWrapper baza)
        {
            reguly = new TabelaObiektowModulow(baza, "RegulaKoszyka");
            warunki = new TabelaObiektowModulow(baza, "WarunekRegulyKoszyka");
        }

        public int DodajRegule(RegulaKoszykaBaza regula)
        {
            // Returns the new Id and also stores it on regula, which AktualizujParametryReguly
            // then uses to find the row. Parametry is serialised inside Dodaj before this
            // assignment, so any Id in the stored text is the value regula had on entry; e.g. a
            // rule passed with Id 0 into a table whose max Id is 12 becomes row 13 while its
            // stored text still says 0 until the parameters are rewritten.
            return regula.Id = reguly.Dodaj(regula, regula.TypReguly, regula.KolejnoscReguly, regula.Komentarz, regula.Aktywny);
        }

        /// <summary> Zapisuje od nowa parametry reguły (np. Id innych reguł podmienione na nowe). </summary>
        public void AktualizujParametryReguly(RegulaKoszykaBaza regula, int? jezykId = null) => reguly.AktualizujParametry(regula.Id, regula);

        /// <summary>
        /// Adds conditions in list order, each taking MAX(Id)+1 of the condition table at that
        /// moment; three conditions added when the max Id is 7 get 8, 9 and 10, written back to
        /// each w.Id. RegulaId is stored from w.RegulaId as it stands, NULL when it is null, and
        /// nothing checks that such a rule row exists. An empty list writes nothing; a null list
        /// throws.
        /// </summary>
        public void DodajWarunki(List<WarunekRegulyKoszykaBaza> warunkiDoDodania)
        {
            foreach (var w in warunkiDoDodania)
            {
                w.Id = warunki.Dodaj(w, w.TypWarunku, w.KolejnoscWarunku, w.Komentarz, w.Aktywny, w.RegulaId);
            }
        }

        /// <summary>
        /// Deletes rule rows by Id only; their conditions stay until UsunWarunkiKoszyka removes
        /// them. An empty array becomes WHERE Id IN (0), which matches no row Dodaj creates, since
        /// its Ids start at 1.
        /// </summary>
        public void UsunRegulyKoszyka(int[] ids) => reguly.Usun(ids);

        /// <summary>
        /// Deletes conditions by their own Ids, not by RegulaId; a null array throws in
        /// DefaultIfEmpty.
        /// </summary>
        public void UsunWarunkiKoszyka(int[] ids) => warunki.Usun(ids);

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// Every member from here on is an explicit IRegulyKoszykaProvider implementation that
        /// throws NotSupportedException, so a caller reaching one through the interface gets an
        /// exception, not an empty result.
        /// </summary>
        ISposobPlatnosci IRegulyKoszykaProvider.PobierzSposobPlatnosci(int? id, int jezykId) => throw new NotSupportedException();
        ISposobDostawy IRegulyKoszykaProvider.PobierzSposobDostawy(int? id, int jezykId) => throw new NotSupportedException();
        RegulaCalegoKoszyka[] IRegulyKoszykaProvider.PobierzSpelnioneRegulyGratisow(IKoszykiBLL koszykAktualny, ClientLightDto klientZadajacy) => throw new NotSupportedException();
        RegulaCalegoKoszyka[] IRegulyKoszykaProvider.PobierzPolaWlasneKoszyka(IKoszykiBLL koszyk, ClientLightDto zadajacy) => throw new NotSupportedException();
        RegulaCalegoKoszyka[] IRegulyKoszykaProvider.PobierzPolaSystemowe(IKoszykiBLL aktualnyKoszyk, ClientLightDto klientZadajacy) => throw new NotSupportedException();
        RegulaKoszykaBaza[] IRegulyKoszykaProvider.PobierzDostepnePolaKoszyka(int jezykId) => throw new NotSupportedException();
        RegulaKoszykaBaza[] IRegulyKoszykaProvider.PobierzAktywneReguly(int jezykId) => throw new NotSupportedException();
        RegulaCalegoKoszyka[] IRegulyKoszykaProvider.PobierzAkcjePoDodaniuProduktuDoKoszyka(IKoszykiBLL aktualnyKoszyk, ClientLightDto klientZadajacy) => throw new NotSupportedException();
        bool IRegulyKoszykaProvider.CzyJestWlaczonyModulPrzekroczonychStanow() => throw new NotSupportedException();
        RegulaCalegoKoszyka[] IRegulyKoszykaProvider.PobierzRegulyWyboruMagazynuRealizujacego(IKoszykiBLL aktualnyKoszyk, ClientLightDto klientZadajacy) => throw new NotSupportedException();
        void IRegulyKoszykaProvider.WykonajRegulyNaZapisanymZamowieniu(Zamowienie zamowienie, IKoszykiBLL koszyk, ClientDto klientKoszyka, ClientDto klientZadajacy, int jezykId) => throw new NotSupportedException();
        bool IRegulyKoszykaProvider.WykonajRegulyNaKoszyku<T>(IKoszykiBLL aktualnyKoszyk, ClientDto klientKoszyka, ClientDto klientZadajacy, int jezykId, bool pominRegulyGratisowe, out List<Komunikat> komunikatyout, out HashSet<int> regulyKoszykaBlokujaceFinalizacje, out Dictionary<long, HashSet<int>> regulyPozycjeBlokujaceFinalizacje) => throw new NotSupportedException();
        RegulaCalegoKoszyka IRegulyKoszykaProvider.PobierzReguleCalegoKoszyka(int jezykId, long regulaId) => throw new NotSupportedException();
        void IRegulyKoszykaProvider.WykonajRegulyPoStworzeniuPozycjiZamowienia(IKoszykiBLL aktualnyKoszyk, ClientDto klientKoszyka, int jezykId, OrderB2BItemDto stworzonaPozycja, BasketItemDto pozycjaKoszyka, ClientDto zadajacy) => throw new NotSupportedException();
        void IRegulyKoszykaProvider.WykonajRegulyPoStworzeniuZamowienia(int jezykId, Zamowienie zamowienie, IKoszykiBLL aktualnyKoszyk, List<OrderB2BItemDto> pozycje, ClientDto klientKoszyka, ClientDto klientZadajacy) => throw new NotSupportedException();
        void IRegulyKoszykaProvider.WykonajRegulyPustegoKoszyka(KoszykBll aktualnyKoszyk, ClientDto klientZadajacy, List<Komunikat> komunikaty) => throw new NotSupportedException();
        void IRegulyKoszykaProvider.WykonajRegulyGratisow(IProduktKlienta[] dostepneGratisy, KoszykBll aktualnyKoszyk, ClientDto klientZadajacy, out List<Komunikat> komunikaty) => throw new NotSupportedException();
        void IRegulyKoszykaProvider.SprawdzRegulyKoszyka() => throw new NotSupportedException();
        ISposobDostawy[] IRegulyKoszykaProvider.PobierzSposobyDostawy(int? jezykId) => throw new NotSupportedException();
        ISposobPlatnosci[] IRegulyKoszykaProvider.PobierzSposobyPlatnosci(int? jezykId) => throw new NotSupportedException();
        RegulaCalegoKoszyka IRegulyKoszykaProvider.PobierzWalidatorZewnetrznyAdresow(int jezykId) => throw new NotSupportedException();
        Dictionary<int, IWarunekWartosciKoszyka> IRegulyKoszykaProvider.PobierzSpelnioneSposobyDostawyZWarunkiemWartosciKoszyka(IKoszykiBLL basket, ClientLightDto basketClient, ClientLightDto requestingClient) => throw new NotSupportedException();
        BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe.IWyborAdresu IRegulyKoszykaProvider.PobierzReguleWyboruAdresu(int jezykId) => throw new NotSupportedException();
        Dictionary<string, string> IRegulyKoszykaProvider.PobierzSposobyDostawySlownik(List<string> keyFilter, string valueFilter, int jezykId) => throw new NotSupportedException();
        Dictionary<string, string> IRegulyKoszykaProvider.PobierzPolaWlasneKoszykaSlownik(List<string> keyFilter, string valueFilter, int jezykId) => throw new NotSupportedException();
        Dictionary<string, string> IRegulyKoszykaProvider.PobierzSposobyPlatnosciSlownik(List<string> keyFilter, string valueFilter, int jezykId) => throw new NotSupportedException();
        Dictionary<string, string> IRegulyKoszykaProvider.PobierzRegulyKoszykaSlownik(List<string> keyFilter, string valueFilter, int jezykId) => throw new NotSupportedException();
        BLL.ZadaniaDlaZamowienia.ZadaniaCalegoZamowienia[] IRegulyKoszykaProvider.PobierzZadaniaCalegoZamowienia(int jezykId) => throw new NotSupportedException();
        RegulaKoszykaBaza[] IRegulyKoszykaProvider.PobierzWszystkieReguly(int jezykId) => throw new NotSupportedException();
        void IRegulyKoszykaProvider.AktualizujWarunekKoszyka(WarunekRegulyKoszykaBaza warunek) => throw new NotSupportedException();
        WarunekRegulyKoszykaBaza[] IRegulyKoszykaProvider.PobierzWarunkiDlaReguly(RegulaKoszykaBaza regula) => throw new NotSupportedException();
        Dictionary<int, WarunekRegulyKoszykaBaza[]> IRegulyKoszykaProvider.PobierzWszystkieWarunkiPoRegulaId() => throw new NotSupportedException();
        ISposobDostawy[] IRegulyKoszykaProvider.PobierzSposobyDostawyDlaKoszyka(IKoszykiBLL koszykAktualny, ClientLightDto klientZadajacy) => throw new NotSupportedException();
        ISposobPlatnosci[] IRegulyKoszykaProvider.PobierzSposobyPlatnosciDlaKoszyka(IKoszykiBLL koszykAktualny, ClientLightDto klientZadajacy) => throw new NotSupportedException();

        #endregion
    }
}
