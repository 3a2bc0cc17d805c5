using System;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Zdarzenia statystyk platformy, na które rejestrują się powiadomienia
    /// (IMailEventsProvider.RegisterNotificationsInEvents); metody Zdarzenie* wywołują odpowiadające im zdarzenia.
    /// </summary>
    public interface IStatystyki
    {
        event Action<Zamowienie, IKlient> NoweZamowienie_Finalizacja;

        event Action<IProduktKlienta, IKlient, string> ProsbaOInformacjeODostepnosci;

        event Action<IKoszykiBLL, IKlient, string, IKlient> Subkonta_ZamowienieOdrzucone;

        event Action<Zamowienie, IKlient, IKlient> Subkonta_ZamowienieZaakceptowane;

        event Action<NewsletterZapisani, string> ZapisDoNewslettera;

        void ZdarzenieNoweZamowienie_Finalizacja(Zamowienie zamowienie, IKlient klientKoszyka);

        void ZdarzenieProsbaOInformacjeODostepnosci(IProduktKlienta produkt, IKlient klient, string ipKlienta);

        void ZdarzenieSubkonta_ZamowienieOdrzucone(IKoszykiBLL koszyk, IKlient klientKoszyka, string ipKlienta, IKlient odrzucajacy);

        void ZdarzenieSubkonta_ZamowienieZaakceptowane(Zamowienie zamowienie, IKlient klientKoszyka, IKlient akceptujacy);

        /// <summary> Adres email zapisał się do newslettera (z adresu IP). </summary>
        void ZdarzenieZapisDoNewslettera(NewsletterZapisani zapisany, string adresIp);
    }
}
