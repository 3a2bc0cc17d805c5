/*
 * Exposes one event per platform occurrence and a matching Zdarzenie* method that raises it with
 * the given arguments. The events are public, so other components subscribe to them; the raising
 * methods are the only place this class invokes them, and with no subscribers a call does nothing.
 */
using System;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Zdarzenia platformy (finalizacja zamówienia, akceptacja subkont, prośba o dostępność, zapis do newslettera):
    /// każda metoda Zdarzenie* powiadamia zarejestrowanych odbiorców (np. powiadomienia mailowe).
    /// </summary>
    public class Statystyki : IStatystyki
    {
        /// <summary>
        /// Handlers run synchronously, in subscription order, on the caller's thread, and an
        /// exception thrown by a handler reaches the caller of the Zdarzenie* method.
        /// </summary>
        public event Action<Zamowienie, IKlient> NoweZamowienie_Finalizacja;

        public event Action<IProduktKlienta, IKlient, string> ProsbaOInformacjeODostepnosci;

        public event Action<IKoszykiBLL, IKlient, string, IKlient> Subkonta_ZamowienieOdrzucone;

        public event Action<Zamowienie, IKlient, IKlient> Subkonta_ZamowienieZaakceptowane;

        public event Action<NewsletterZapisani, string> ZapisDoNewslettera;

        public void ZdarzenieNoweZamowienie_Finalizacja(Zamowienie zamowienie, IKlient klientKoszyka)
        {
            // The null-conditional invoke skips raising the event when no handler is attached,
            // instead of throwing.
            NoweZamowienie_Finalizacja?.Invoke(zamowienie, klientKoszyka);
        }

        public void ZdarzenieProsbaOInformacjeODostepnosci(IProduktKlienta produkt, IKlient klient, string ipKlienta)
        {
            ProsbaOInformacjeODostepnosci?.Invoke(produkt, klient, ipKlienta);
        }

        public void ZdarzenieSubkonta_ZamowienieOdrzucone(IKoszykiBLL koszyk, IKlient klientKoszyka, string ipKlienta, IKlient odrzucajacy)
        {
            Subkonta_ZamowienieOdrzucone?.Invoke(koszyk, klientKoszyka, ipKlienta, odrzucajacy);
        }

        public void ZdarzenieSubkonta_ZamowienieZaakceptowane(Zamowienie zamowienie, IKlient klientKoszyka, IKlient akceptujacy)
        {
            Subkonta_ZamowienieZaakceptowane?.Invoke(zamowienie, klientKoszyka, akceptujacy);
        }

        public void ZdarzenieZapisDoNewslettera(NewsletterZapisani zapisany, string adresIp)
        {
            ZapisDoNewslettera?.Invoke(zapisany, adresIp);
        }
    }
}
