/*
 * Event data that builds its Komunikat once, in the constructor, and exposes it through a
 * read-only property. Autor and Pozycja are set right after the Komunikat constructor runs.
 */
using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Web
{
    public class DodanieKomunikatuEventArgs : EventArgs
    {
        public DodanieKomunikatuEventArgs(string wiadomosc, KomunikatRodzaj rodzaj, KomunikatAutor autor, PokazywanieKomunikatu pozycja, object[] parametry)
        {
            Komunikat = new Komunikat(wiadomosc, rodzaj, parametry)
            {
                Autor = autor,
                Pozycja = pozycja
            };
        }

        public Komunikat Komunikat { get; }
    }
}
