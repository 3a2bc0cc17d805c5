/*
 * Declares create, read, update and delete for LanguageDto by int id, filtered dictionaries of
 * cultures and languages, and a model for the language switch control. It also declares queries
 * shaped by an action over a filter object, a default-language check and language detection from a
 * Uri.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Controls.Language;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface ILanguageProvider
    {
        LanguageDto Get(int id);

        void Delete(int id);

        void Update(int id, LanguageDto languageDto);

        int Create(LanguageDto languageDto);

        Dictionary<string, string> GetAllCulturesDictionary(List<string> keyFilter, string valueFilter);


        Dictionary<string, string> GetlAllLanguagesDictionary(List<string> keyFilter, string valueFilter);
        LanguageSwitchControlModel GetLanguageSwitchControlModel(int currentLanguageId, int[] languagesToGet);

        LanguageDto[] GetFilteredLanguages(Action<Filters.IFilterJezykDb> filterAction);

        bool IsDefaultLanguage(int id);

        /// <summary>
        /// forceRedirectToBaseLanguage is an out flag returned alongside the detected language.
        /// </summary>
        LanguageDto TryGetLanguageFromProvidedUri(Uri url, out bool forceRedirectToBaseLanguage);
    }
}
