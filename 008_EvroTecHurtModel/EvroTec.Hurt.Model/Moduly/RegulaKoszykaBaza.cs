/*
 * Abstract base for cart rules that holds their settings and message text. A rule reports a
 * message through the DodajWiadomosc event, and subclasses may change the rule group and the
 * message description. Subclasses may also add configuration checks.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using System;

namespace EvroTec.Hurt.Model.Moduly
{
    public abstract class RegulaKoszykaBaza : IWalidacjaKonfiguracji
    {
        /// <summary>
        /// Handlers get their DodanieKomunikatuEventArgs from WyslijWiadomosc, and the handler list
        /// is cleared after each send.
        /// </summary>
        public event DodanieKomunikatuEventHandler DodajWiadomosc;

        public int Id { get; set; }

        public Type TypReguly { get; set; }

        public bool Aktywny { get; set; }

        public int KolejnoscReguly { get; set; }

        public string PowodWylaczeniaAutomatycznego { get; set; }

        public DateTime? DataOstatniejModyfikacji { get; set; }

        public TrybRozpatrywaniaWarunkow TrybRozpatrywaniaWarunkow { get; set; }

        /// <summary>
        /// A rule belongs to the Pozostale group unless a subclass overrides this.
        /// </summary>
        public virtual GrupaRegulyKoszyka GrupaReguly => GrupaRegulyKoszyka.Pozostale;

        public PokazywanieKomunikatu KomunikatPozycja { get; set; }

        public string Komunikat { get; set; }

        public KomunikatRodzaj RodzajKomunikatu { get; set; }

        public virtual FriendlyNameAttribute KomunikatOpis => null;

        public string Komentarz { get; set; }

        public string NazwaReguly { get; set; }

        public string OpisReguly { get; set; }

        public virtual void PoprawnaKonfiguracja()
        {

        }

        /// <summary>
        /// Builds the event arguments with the Koszyk author and this rule's KomunikatPozycja; if
        /// no handler is attached, nothing is sent.
        /// </summary>
        protected virtual void WyslijWiadomosc(string wiadomosc, KomunikatRodzaj komunikatRodzaj, params object[] parametry)
        {
            DodajWiadomosc?.Invoke(this, new DodanieKomunikatuEventArgs(wiadomosc, komunikatRodzaj, KomunikatAutor.Koszyk, KomunikatPozycja, parametry));
            // Clearing the event means each subscription receives at most one message; later calls
            // send nothing until handlers subscribe again.
            DodajWiadomosc = null;
        }
    }
}
