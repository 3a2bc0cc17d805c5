/*
 * Pairs one phrase with the Language it belongs to.
 */
using EvroTec.Translator.Model.Contract.Enum;

namespace EvroTec.Translator.Model.Contract.Dto
{
    public class TranslatedPhraseDto
    {
        public string Phrase { get; set; }
        public Language Language { get; set; }
    }
}
