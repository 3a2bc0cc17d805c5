using System.Collections.Generic;
using ServiceStack.DataAnnotations;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Wiersz strony (Tresc), rodzic kolumn z kontrolkami (TrescKolumna).
    /// </summary>
    public class TrescWiersz : TrescCzescWspolna
    {
        [Ignore]
        public List<TrescKolumna> Kolumny { get; set; }
    }
}
