/*
 * Manages newsletter consent and sign-ups. It can switch the ZgodaNaNewsletter flag on a Klient,
 * unsubscribe a client by email plus a key checked against clientProvider, record anonymous
 * sign-ups as NewsletterZapisani rows, and mark a NewsletterKampania as sent. Every write goes
 * through evrotecCalosc.DostepDane.AktualizujPojedynczy, and statystyki is told of each successful
 * sign-up.
 */
using System;
using System.Text.RegularExpressions;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model48.Dependency;

namespace EvroTec.Hurt.Core.Maile
{
    public class NewsletterBLL
    {
        private readonly IEvrotecBllCalosc evrotecCalosc;
        private Contracts.Providers.IClientProvider clientProvider;
        private IStatystyki statystyki;

        /// <summary>
        /// Fills the three dependencies from the shared BllBaza instance and the Resolver; the
        /// other constructor takes them directly.
        /// </summary>
        public NewsletterBLL()
        {
            evrotecCalosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;
            statystyki = Resolver.Resolve<IStatystyki>();
            clientProvider = Resolver.Resolve<Contracts.Providers.IClientProvider>();
        }

        public NewsletterBLL(IEvrotecBllCalosc evrotecCalosc, IStatystyki statystyki, Contracts.Providers.IClientProvider clientProvider)
        {
            this.evrotecCalosc = evrotecCalosc;
            this.statystyki = statystyki;
            this.clientProvider = clientProvider;
        }

        /// <summary>
        /// Włącza otrzymywanie newslettera klentowi podanemu w argumencie
        /// </summary>
        public void Zapisz(Klient klient)
        {
            ZapiszWypiszKlienta(klient, true);
        }

        /// <summary>
        /// Wyłącza otrzymywanie newslettera klentowi podanemu w argumencie
        /// </summary>
        public void Wypisz(Klient klient)
        {
            ZapiszWypiszKlienta(klient, false);
        }

        /// <summary>
        /// Shared body of Zapisz and Wypisz(Klient). A null client throws, and the record is
        /// written only when the flag really changes, so calling Zapisz twice on a subscribed
        /// client causes no second update.
        /// </summary>
        private void ZapiszWypiszKlienta(Klient klient, bool statusDoUstawienia)
        {
            if (klient == null)
            {
                throw new Exception("Brak klienta podanego do zapisania do newslettera");
            }

            if (klient.ZgodaNaNewsletter != statusDoUstawienia)
            {
                klient.ZgodaNaNewsletter = statusDoUstawienia;
                evrotecCalosc.DostepDane.AktualizujPojedynczy(klient);
            }
        }


        /// <summary>
        /// The client is found by a login equal to the email. The key must match, ignoring case,
        /// the one clientProvider derives from that client's Id and Email. An unknown email or a
        /// wrong key returns the error Tresc/Komunikat pair and changes nothing; otherwise the flag
        /// is cleared and saved even if it was already false.
        /// </summary>
        public Tuple<Tresc, Komunikat> Wypisz(string email, string klucz)
        {
            Klient klient = clientProvider.GetClientByLogin(email);

            if (klient == null || !clientProvider.GetNewsletterResignKey(klient.Id,klient.Email).Equals(klucz, StringComparison.InvariantCultureIgnoreCase))
            {
                return new Tuple<Tresc, Komunikat>(new Tresc("Błąd podczas wypisywania z newslettera"),
                    new Komunikat("Błędne dane", KomunikatRodzaj.Danger));
            }


            klient.ZgodaNaNewsletter = false;
            evrotecCalosc.DostepDane.AktualizujPojedynczy(klient);

            return new Tuple<Tresc, Komunikat>(new Tresc("Poprawnie wypisano z newslettera"),
                new Komunikat("Zostałeś poprawnie wypisany z newslettera", KomunikatRodzaj.Success));
        }

        public string ZapiszDoNewslettera(string adresEmail, string ip, IEvrotecHelper evrotecHelper)
        {
            string wynik = "Zapisanie nie powiodło się";

            if (!string.IsNullOrEmpty(adresEmail) && (new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$")).Match(adresEmail).Success)
            {

                NewsletterZapisani newsletterZapisani = evrotecCalosc.DostepDane.PobierzPojedynczy<NewsletterZapisani>(x => x.Email == adresEmail, evrotecHelper.AktualnyKlient, evrotecHelper);

                // A row with no DataWypisania is an active subscription, so nothing is written.
                if ((newsletterZapisani != null) && (!newsletterZapisani.DataWypisania.HasValue))
                {
                    wynik = "Jesteś już zapisany do newslettera.";
                }
                else
                {
                    // A resigned row is reused: clearing DataWypisania reactivates it, while its
                    // original DataZapisania and AdersIp stay.
                    if ((newsletterZapisani != null) && (newsletterZapisani.DataWypisania.HasValue))
                    {
                        newsletterZapisani.DataWypisania = null;
                    }

                    if (newsletterZapisani == null)
                    {
                        newsletterZapisani = new NewsletterZapisani
                        {
                            Email = adresEmail,
                            AdersIp = ip,
                            DataZapisania = DateTime.Now,
                            Jezyk = evrotecHelper.AktualnyJezyk.Id
                        };
                    }

                    // If the save or the statistics event throws, the error is logged and the
                    // failure text is returned, even when the save had already gone through.
                    try
                    {
                        evrotecCalosc.DostepDane.AktualizujPojedynczy(newsletterZapisani);
                        statystyki.ZdarzenieZapisDoNewslettera(newsletterZapisani, evrotecHelper.IpAddress);
                        wynik = "<h6>Dziękujemy</h6> za zapisanie się do naszego newslettera. Na podany adres email wysłano potwierdzenie zapisu.";
                    }
                    catch (Exception e)
                    {
                        evrotecCalosc.Log.ErrorFormat("Błąd dodawania do newslettera emaila: {0}", newsletterZapisani.Email);
                        evrotecCalosc.Log.Error(e);
                    }

                }
            }

            return wynik;
        }


        /// <summary>
        /// The write is skipped when the campaign is already Wyslane, so repeated calls cause no
        /// further update.
        /// </summary>
        public void ZakonczWysylanie(int id, IEvrotecHelper evrotecHelper)
        {
            NewsletterKampania newsletterKampania = evrotecCalosc.DostepDane.PobierzPojedynczy<NewsletterKampania>(id, evrotecHelper.AktualnyKlient, evrotecHelper);
            if (newsletterKampania.Status != StatusNewsletter.Wyslane)
            {
                newsletterKampania.Status = StatusNewsletter.Wyslane;
                evrotecCalosc.DostepDane.AktualizujPojedynczy(newsletterKampania);
            }
        }
    }
}
