/*
 * Declares phrase translation grouped by MiejsceFrazy: reads, inserts or updates, deletes, and
 * bulk loads of base phrases and translations. A phrase is addressed either by base phrase text
 * plus place, or by a long base phrase id plus a language id.
 */
#region

using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Translation;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ITranslationProvider
{
    void ActionBeforeUpdate_Translation(IList<EvroTec.Hurt.Model.Tlumaczenie> translations, IKlient client);

    /// <summary>
    /// The Get overloads differ in whether a language id is given and whether the base phrase id
    /// comes back through out. Because parameters is params, format values can follow directly.
    /// </summary>
    string Get(string phrase, MiejsceFrazy placeOfThePhrase, out long basePhraseId, params object[] parameters);

    string Get(string phrase, MiejsceFrazy placeOfThePhrase, int languageId, out long basePhraseId, params object[] parameters);

    /// <summary>
    /// Overload resolution matters here. For Get("x", place, 5), the 5 binds to languageId in this
    /// overload, because int to int beats boxing into the params array of the overload below. To
    /// pass an int as a format value without a language, wrap it in an object array.
    /// </summary>
    string Get(string phrase, MiejsceFrazy placeOfThePhrase, int languageId, params object[] parameters);

    string Get(string phrase, MiejsceFrazy placeOfThePhrase, params object[] parameters);

    /// <summary>
    /// This overload takes neither a place nor format parameters.
    /// </summary>
    string Get(string phrase, int languageId);

    void InsertOrUpdateTranslatedPhrase(string basePhrase, string translation, MiejsceFrazy placeOfThePhrase);

    /// <summary>
    /// Differs from the overload above only by languageId; DeleteTranslation below follows the same
    /// pair.
    /// </summary>
    void InsertOrUpdateTranslatedPhrase(string basePhrase, string translation, MiejsceFrazy placeOfThePhrase, int languageId);

    void DeleteTranslation(string basePhrase, MiejsceFrazy placeOfThePhrase);

    void DeleteTranslation(string basePhrase, MiejsceFrazy placeOfThePhrase, int languageId);

    long GetBasePhraseId(string basePhrase, MiejsceFrazy placeOfThePhrase);

    /// <summary>
    /// Takes a raw SQL string, as does GetTranslationBySql below.
    /// </summary>
    List<EvroTec.Hurt.Model.Contracts.DTOs.Translation.TranslationBasePhraseDto> GetBasePhrasesBySql(string sqlBasePhrases);

    List<EvroTec.Hurt.Model.Contracts.DTOs.Translation.TranslationPhraseDto> GetTranslationBySql(string sqlBasePhrases);

    void AddTranslations(List<EvroTec.Hurt.Model.Contracts.DTOs.Translation.TranslationBasePhraseDto> basePhrases, List<EvroTec.Hurt.Model.Contracts.DTOs.Translation.TranslationPhraseDto> objectToAdd);

    Model.Contracts.DTOs.Translation.TranslationPhraseDto Get(long basePhraseId, int languageId);

    Model.Contracts.DTOs.Translation.TranslationBasePhraseDto[] GetAllBasePhrases();

    void Update(long basePhraseId, int languageId, string translationValue);

    bool DoesTranslationExist(long phraseId, int languageId);
    /// <summary>
    /// Exposes the MiejsceFrazy values both as an array and as a string-to-string dictionary.
    /// </summary>
    MiejsceFrazy[] PlaceOfPhraseValues { get; }
    Dictionary<string, string> PlaceOfPhraseDictionary { get; }
    void ClearTranslationsInAllLanguages();
}
