/*
 * Describes one option for loading basket items: its type, extension, description, file name,
 * template file path and whether it is currently selected.
 */
namespace EvroTec.Hurt.Model
{
    public class WczytywaniePozycjiKoszykaOpis
    {
        public WczytywaniePozycjiKoszykaOpis() {}

        /// <summary>
        /// The parameter order differs from the property order. The file name is the fifth
        /// argument, after the selection flag, even though its property is declared first.
        /// </summary>
        public WczytywaniePozycjiKoszykaOpis(string wczytywanyTyp, string rozszerzenie, string opisWczytywania, bool aktualnieWybrany, string nazwaPliku, string sciezkaPlikuWzorcowego)
        {
            this.WczytywanyTyp = wczytywanyTyp;
            this.Rozszerzenie = rozszerzenie;
            this.OpisWczytywania = opisWczytywania;
            this.AktualnieWybrany = aktualnieWybrany;
            this.NazwaPliku = nazwaPliku;
            this.SciezkaPlikuWzorcowego = sciezkaPlikuWzorcowego;
        }

        public string NazwaPliku {get;set;} 
        public string WczytywanyTyp { get; set; }
        public string Rozszerzenie { get; set; }
        public string OpisWczytywania { get; set; }
        public bool AktualnieWybrany { get; set; }
        public string SciezkaPlikuWzorcowego { get; set; }
    }
}
