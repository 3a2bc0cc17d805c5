using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.Web;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Koszyki klientów (KoszykiDostep) - to, czego używa obsługa koszyków przez API.
    /// </summary>
    public interface IKoszykiDostep
    {
        KoszykBll GetBasket(IKlient client, long basketId, IKlient staff = null);

        DodatkowePolaKoszykaPogrupowane[] PobierzDodatkowPolaKoszyka(IKoszykiBLL koszyk, IKlient zadajacy, bool czyDoladowacPolaSystemowe = false);

        OdpowiedzKoszyk SprawdzIDodajProduktDoKoszyka(ParametryDodawaniaProduktuDoKoszyka[] produktyDoDodania, KoszykBll koszyk, IKlient klient, int jezykId);

        /// <summary> Dodaje pozycję do koszyka i przelicza ilości produktów w koszyku. </summary>
        void AddBasketItem(KoszykBll basket, KoszykPozycje basketItem);

        /// <summary> Zapisuje nowy, pusty koszyk klienta i zwraca jego Id. </summary>
        long StworzNowyKoszyk(IKlient klient, string nazwa, bool showOnFront = true);

        /// <summary> Dodaje podane ilości do pozycji koszyka (albo nowe pozycje), sprawdza je, zapisuje i zwraca koszyk pobrany od nowa. </summary>
        KoszykBll ZmienPozycjeKoszyka(List<KoszykPozycje> pozycje, IKlient k, out List<IKoszykPozycja> przekroczoneStany, out List<IKoszykPozycja> przekroczoneLimity, out List<IProduktKlienta> nowe, out List<IKoszykPozycja> zmienioneilosci, out List<IKoszykPozycja> dodane, KoszykBll item);

        /// <summary> Zapisuje koszyk i jego pozycje; pozycje z ilością 0 usuwa. </summary>
        void UaktualnijKoszyk(KoszykBll koszyk, IKlient zadajacy, bool aktualizujPozycje = true);

        /// <summary> Uzupełnia pobrane pozycje koszyka (parametrDoMetodyPoSelect) o produkty klienta i indywidualizacje. </summary>
        IList<KoszykPozycje> UzupelnijPozycjePoSelect(int jezykId, IKlient zadajacy, IList<KoszykPozycje> objekty, object parametrDoMetodyPoSelect = null);

        void DodajDodatkowyParametr(string symbol, string[] wartosci, IKoszykiBLL koszyk, IKlient zadajacy);

        /// <summary> Składa z koszyka zamówienie (jego Id w zamowienieId) albo wysyła koszyk do akceptacji (zamowienieId 0); zwraca komunikat dla klienta. </summary>
        string FinalizacjaKoszyka(IKoszykiBLL koszyk, IKlient aktualnyKlient, IKlient aktualnyPrzedstawiciel, out long zamowienieId);
    }
}
