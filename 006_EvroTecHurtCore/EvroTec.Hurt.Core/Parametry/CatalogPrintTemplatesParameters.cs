using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Parametry
{
    /// <summary>
    /// Parametry do szablonów wydruku katalogu produktów.
    /// </summary>
    public class CatalogPrintTemplatesParameters
    {
        /// <summary>
        /// Identyfikator szablonu.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Opis pliku szablonu.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Format pliku.
        /// </summary>
        public KatalogFormatZapisu Format { get; set; }
    }
}
