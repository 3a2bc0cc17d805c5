namespace EvroTec.Hurt.Model.Contracts.DTOs.Translation
{
    /// <summary>
    /// Frazy tłumaczone na inne języki
    /// </summary>
    public class TranslationPhraseDto
    {
        /// <summary>
        /// Identified by PhraseId together with LanguageId; there is no own Id.
        /// </summary>
        public long PhraseId { get; set; }
        public int LanguageId { get; set; }
        public string TranslationValue { get; set; }
    }
}
