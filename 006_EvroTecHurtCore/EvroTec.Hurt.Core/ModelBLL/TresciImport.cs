using System.Collections.Generic;
using EvroTec.Hurt.Model;
using ServiceStack.DataAnnotations;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Treść strony importowana z pliku (szablony stron w JSON): strona z tabeli Tresc razem z wierszami i ich kolumnami.
    /// </summary>
    [Alias("Tresc")]
    public class TresciImport : Tresc
    {
        [Ignore]
        public List<TrescWiersz> Wiersze { get; set; }
    }
}
