using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Kolumna wiersza strony: kontrolka treści typu TypWlasciwy z parametrami dynamicznymi.
    /// </summary>
    public class TrescKolumna : TrescCzescWspolna
    {
        public Type TypWlasciwy { get; set; }

        public Dictionary<string, object> ParametryDynamiczne { get; set; }

        public string OpisKontenera { get; set; }
    }
}
