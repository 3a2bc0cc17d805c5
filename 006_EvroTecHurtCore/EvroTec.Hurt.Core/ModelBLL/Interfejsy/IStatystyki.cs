using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Zdarzenia statystyk platformy, na które rejestrują się powiadomienia.
    /// </summary>
    public interface IStatystyki
    {
        void ZdarzenieNoweZamowienie_Finalizacja(Zamowienie zamowienie, IKlient klientKoszyka);

        void ZdarzenieProsbaOInformacjeODostepnosci(IProduktKlienta produkt, IKlient klient, string ipKlienta);

        void ZdarzenieSubkonta_ZamowienieOdrzucone(IKoszykiBLL koszyk, IKlient klientKoszyka, string ipKlienta, IKlient odrzucajacy);

        void ZdarzenieSubkonta_ZamowienieZaakceptowane(Zamowienie zamowienie, IKlient klientKoszyka, IKlient akceptujacy);

        /// <summary> Adres email zapisał się do newslettera (z adresu IP). </summary>
        void ZdarzenieZapisDoNewslettera(NewsletterZapisani zapisany, string adresIp);
    }
}
