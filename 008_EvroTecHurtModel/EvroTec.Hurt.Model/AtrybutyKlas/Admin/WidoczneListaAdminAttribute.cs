using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Pole pokazywane w adminie: na liście, w edytorze, w filtrach, w szczegółach
    /// </summary>
    public class WidoczneListaAdminAttribute : Attribute
    {
        public bool WlaczWyszukiwanie { get; set; }

        public bool WlaczSortowanie { get; set; }

        /// <summary>
        /// Pole edytowalne (pokazywane w polu edycyjnym)
        /// </summary>
        public bool Edytowalne { get; set; }

        public bool FiltrowanieZakresowe { get; set; }

        public bool FiltrowanieSelect { get; set; }

        /// <summary>
        /// Pole pokazywane na listach
        /// </summary>
        public bool Lista { get; set; } = true;

        /// <summary>
        /// Pole pokazywane przy tworzeniu obiektu
        /// </summary>
        public bool Tworzenie { get; set; } = true;

        public bool WidoczneWDetails { get; set; } = true;

        /// <summary>
        /// Typy (nazwy z assembly), dla których pole jest widoczne; brak oznacza wszystkie typy
        /// </summary>
        public string[] WidoczneDlaTypow { get; set; }

        public WidoczneListaAdminAttribute() : this(true, true, true, false, true)
        {
        }

        public WidoczneListaAdminAttribute(bool UkryjNaListach) : this()
        {
            Lista = !UkryjNaListach;
        }

        public WidoczneListaAdminAttribute(bool wlaczWyszukiwanie, bool wlaczSortowanie, bool wPoleEdycyjne, bool czyFiltrowanieZakresowe, bool czyFiltrowanieSelect)
        {
            WlaczWyszukiwanie = wlaczWyszukiwanie;
            WlaczSortowanie = wlaczSortowanie;
            Edytowalne = wPoleEdycyjne;
            FiltrowanieZakresowe = czyFiltrowanieZakresowe;
            FiltrowanieSelect = czyFiltrowanieSelect;
        }

        public WidoczneListaAdminAttribute(bool lista, bool edytor, bool filtr, bool sort, bool szukaj, string[] widoczneDlaTypow = null)
            : this(szukaj, sort, edytor, false, filtr)
        {
            Lista = lista;
            WidoczneDlaTypow = widoczneDlaTypow;
        }

        public WidoczneListaAdminAttribute(bool Edycja, bool Tworzenie, bool Lista, bool DoFiltrowania, bool WidoczneWDetails, bool UkryjNaListach = false)
            : this(true, true, Edycja, false, DoFiltrowania)
        {
            this.Tworzenie = Tworzenie;
            this.Lista = Lista && !UkryjNaListach;
            this.WidoczneWDetails = WidoczneWDetails;
        }
    }
}
