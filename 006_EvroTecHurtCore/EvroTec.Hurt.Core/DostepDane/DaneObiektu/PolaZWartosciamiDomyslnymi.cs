using System.Collections.Generic;

namespace EvroTec.Hurt.Core.DostepDane.DaneObiektu
{
    /// <summary>
    /// Pola obiektu (nazwa pola - wartość domyślna), z których powstają parametry dynamiczne nowego zadania.
    /// </summary>
    public class PolaZWartosciamiDomyslnymi : Dictionary<string, object>
    {
        /// <summary> Parametry dynamiczne dla nowego zadania: osobna kopia wartości pól. </summary>
        public Dictionary<string, object> UstawParametry()
        {
            return new Dictionary<string, object>(this);
        }

        /// <summary> Pola jako słownik nazwa pola - wartość (osobna kopia). </summary>
        public Dictionary<string, object> PolaNaslownik()
        {
            return new Dictionary<string, object>(this);
        }
    }
}
