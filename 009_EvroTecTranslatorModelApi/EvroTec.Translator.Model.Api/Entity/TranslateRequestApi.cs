/*
 * Carries one translation request: the caller's credentials, the language of the source phrases,
 * the phrases themselves and every language to translate them into.
 */
using EvroTec.Translator.Model.Contract.Dto;
using EvroTec.Translator.Model.Contract.Enum;
using System.Collections.Generic;

namespace EvroTec.Translator.Model.Api.Entity
{
    public class TranslateRequestApi
    {
        public AuthorizationDto Authorization { get; set; }

        public Language SourceLanguage { get; set; }

        public List<string> SourcePhrases { get; set; }

        public List<Language> TargetLanguages { get; set; }
    }
}
