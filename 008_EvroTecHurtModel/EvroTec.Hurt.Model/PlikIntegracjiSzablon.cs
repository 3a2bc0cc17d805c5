using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Szablon pliku integracyjnego z katalogu Views\Integracja\&lt;typ danych&gt;\&lt;id&gt;_&lt;nazwa&gt;_&lt;format&gt;\&lt;wersja&gt;.cshtml
    /// </summary>
    public class PlikIntegracjiSzablon
    {
        public int IdSzablonu { get; set; }

        public string Szablon { get; set; }

        public FormatDanychIntegracji Format { get; set; }

        public TypDanychIntegracja typDanych { get; set; }

        /// <summary>
        /// Numery wersji szablonu (od najnowszej)
        /// </summary>
        public List<int> Wersja { get; set; }
    }
}
