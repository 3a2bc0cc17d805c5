using System;

namespace EvroTec.Hurt.Model.Contracts.DataTransferObjects
{
    /// <summary>
    /// Marginesy albo paddingi elementu strony: wartości CSS (np. "10px") dla każdej krawędzi.
    /// </summary>
    public class CssMarginesyPaddingi
    {
        public CssMarginesyPaddingi()
        {
        }

        /// <summary>
        /// Z zapisu skróconego CSS (1-4 wartości): jedna - wszystkie krawędzie, dwie - pion i poziom,
        /// trzy - góra, poziom, dół, cztery - góra, prawo, dół, lewo.
        /// </summary>
        public CssMarginesyPaddingi(string css)
        {
            string[] wartosci = (css ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (wartosci.Length == 0)
            {
                return;
            }
            Gora = wartosci[0];
            Prawo = wartosci.Length > 1 ? wartosci[1] : Gora;
            Dol = wartosci.Length > 2 ? wartosci[2] : Gora;
            Lewo = wartosci.Length > 3 ? wartosci[3] : Prawo;
        }

        public string Gora { get; set; }

        public string Prawo { get; set; }

        public string Dol { get; set; }

        public string Lewo { get; set; }
    }
}
