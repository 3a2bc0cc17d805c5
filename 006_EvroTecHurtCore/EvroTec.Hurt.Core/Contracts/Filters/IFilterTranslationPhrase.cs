/*
 * Narrows translation phrase queries by language, phrase id, translated text, base phrase and
 * place of use.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterTranslationPhrase
    {
        /// <summary>
        /// Language ids are int, while the phrase id is long.
        /// </summary>
        IFilterTranslationPhrase ByLanguageIds(params int[] languageIds);

        IFilterTranslationPhrase ByPhraseId(long phraseId);

        IFilterTranslationPhrase ByTranslationValue(string translationValue);

        IFilterTranslationPhrase ByBasePhrase(string basePhrase);

        IFilterTranslationPhrase ByPlacesOfThePhrase(params MiejsceFrazy[] placesOfThePhrase);
    }
}
