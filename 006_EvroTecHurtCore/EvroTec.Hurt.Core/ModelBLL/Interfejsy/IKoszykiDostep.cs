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
    }
}
