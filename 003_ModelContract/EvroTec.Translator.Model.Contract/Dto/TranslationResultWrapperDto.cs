/*
 * Bundles translation results with character counts split between cache and API, and starts with
 * an empty list.
 */
using System.Collections.Generic;

namespace EvroTec.Translator.Model.Contract.Dto
{
    public class TranslationResultWrapperDto
    {
        public List<TranslationResultDto> Translations { get; set; } = new List<TranslationResultDto>();
        public int CharsFromCacheCount { get; set; } 
        public int CharsFromApiCount { get; set; }
    }
}
