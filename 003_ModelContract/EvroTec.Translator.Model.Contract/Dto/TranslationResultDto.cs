/*
 * Groups several phrase strings under one Language; the list starts null until something assigns
 * it.
 */
using EvroTec.Translator.Model.Contract.Enum;
using System.Collections.Generic;

namespace EvroTec.Translator.Model.Contract.Dto
{
    public class TranslationResultDto
    {
        public List<string> TranslatedPhrases { get; set; }
        public Language Language { get; set; }
    }
}
