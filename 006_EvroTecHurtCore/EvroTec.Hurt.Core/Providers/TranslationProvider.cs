/*
 * Translates UI phrases by looking them up in TranslationPhrase under a key computed from the
 * phrase and its place, and lets callers read and add phrase rows with SQL. Get computes the
 * base-phrase Id with GetBasePhraseId, queries the translation for that Id and language, falls
 * back to the original phrase, and formats parameters last. No table lookup is needed to find the
 * Id, so AddTranslations must store base phrases under that same computed Id for Get to find them.
 * All overloads not shown in working form throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Translation;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Tłumaczenia fraz: frazy bazowe (TranslationBasePhrase, Id wyliczone z miejsca i treści frazy)
    /// i ich tłumaczenia na języki (TranslationPhrase); fraza bez tłumaczenia zostaje sobą.
    /// </summary>
    public class TranslationProvider : ITranslationProvider
    {
        private readonly IDaneDostep daneDostep;

        public TranslationProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Fraza przetłumaczona na język (albo ona sama), z parametrami wstawionymi jak w string.Format. </summary>
        public string Get(string phrase, MiejsceFrazy placeOfThePhrase, int languageId, params object[] parameters)
        {
            // The Id is computed, not read from the database, so a phrase never stored still gets
            // an Id, and the lookup below then just finds no row.
            long id = GetBasePhraseId(phrase, placeOfThePhrase);
            // FirstOrDefault gives null when the phrase has no translation in this language.
            string tlumaczenie = daneDostep.DbORM.SqlList<string>("SELECT TranslationValue FROM TranslationPhrase WHERE PhraseId = @id AND LanguageId = @languageId",
                new { id, languageId }).FirstOrDefault();
            // Both a missing row and an empty stored translation fall back to the untranslated
            // phrase.
            string wynik = string.IsNullOrEmpty(tlumaczenie) ? phrase : tlumaczenie;
            // Formatting happens only when parameters are passed, so text containing braces is
            // returned unchanged when there are none. For example, a result of "Razem: {0}" with
            // parameters [5] becomes "Razem: 5".
            return parameters == null || parameters.Length == 0 ? wynik : string.Format(wynik, parameters);
        }

        public string Get(string phrase, int languageId)
        {
            // Uses the enum's default place and passes no parameters, so the empty params array
            // skips formatting.
            return Get(phrase, default(MiejsceFrazy), languageId);
        }

        /// <summary> Id frazy bazowej wyliczone z miejsca i treści frazy. </summary>
        public long GetBasePhraseId(string basePhrase, MiejsceFrazy placeOfThePhrase)
        {
            // Joining an enum with a string uses the enum's name, so place X and phrase "Koszyk"
            // hash the key "X|Koszyk". The same phrase in two places gets two different Ids.
            return (placeOfThePhrase + "|" + basePhrase).WygenerujIDObiektuSHAWersjaLong();
        }

        public List<TranslationBasePhraseDto> GetBasePhrasesBySql(string sqlBasePhrases)
        {
            // Runs the caller's SQL text exactly as given. The selected column names must match
            // TranslationBasePhraseDto properties to be mapped.
            return daneDostep.DbORM.SqlList<TranslationBasePhraseDto>(sqlBasePhrases);
        }

        public List<TranslationPhraseDto> GetTranslationBySql(string sqlBasePhrases)
        {
            // Works the same way, but maps the rows to TranslationPhraseDto.
            return daneDostep.DbORM.SqlList<TranslationPhraseDto>(sqlBasePhrases);
        }

        /// <summary> Dopisuje frazy bazowe i tłumaczenia w jednej transakcji. </summary>
        public void AddTranslations(List<TranslationBasePhraseDto> basePhrases, List<TranslationPhraseDto> objectToAdd)
        {
            // If any insert throws, Commit below is never reached, so the rows added earlier in
            // this call are not committed.
            using (var transakcja = daneDostep.DbORM.OpenTransaction())
            {
                // Base phrases are inserted before translations, so any translation whose PhraseId
                // points to a phrase in this same batch finds that row already there. The
                // parameters bind to the DTO's Id, Phrase and PlaceOfThePhrase properties.
                foreach (var fraza in basePhrases)
                {
                    daneDostep.DbORM.ExecuteNonQuery("INSERT INTO TranslationBasePhrase (Id, Phrase, PlaceOfThePhrase) VALUES (@Id, @Phrase, @PlaceOfThePhrase)",
                        fraza);
                }

                // Each translation row binds PhraseId, LanguageId and TranslationValue from its
                // DTO.
                foreach (var t in objectToAdd)
                {
                    daneDostep.DbORM.ExecuteNonQuery("INSERT INTO TranslationPhrase (PhraseId, LanguageId, TranslationValue) VALUES (@PhraseId, @LanguageId, @TranslationValue)", t);
                }

                // Commit is the last step inside the using block; leaving the block without it
                // does not commit the inserts.
                transakcja.Commit();
            }
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These are explicit interface implementations, reachable only through
        /// ITranslationProvider, and each one throws NotSupportedException.
        /// </summary>
        void ITranslationProvider.ActionBeforeUpdate_Translation(IList<Model.Tlumaczenie> translations, IKlient client) => throw new NotSupportedException();
        string ITranslationProvider.Get(string phrase, MiejsceFrazy placeOfThePhrase, out long basePhraseId, params object[] parameters) => throw new NotSupportedException();
        string ITranslationProvider.Get(string phrase, MiejsceFrazy placeOfThePhrase, int languageId, out long basePhraseId, params object[] parameters) => throw new NotSupportedException();
        string ITranslationProvider.Get(string phrase, MiejsceFrazy placeOfThePhrase, params object[] parameters) => throw new NotSupportedException();
        void ITranslationProvider.InsertOrUpdateTranslatedPhrase(string basePhrase, string translation, MiejsceFrazy placeOfThePhrase) => throw new NotSupportedException();
        void ITranslationProvider.InsertOrUpdateTranslatedPhrase(string basePhrase, string translation, MiejsceFrazy placeOfThePhrase, int languageId) => throw new NotSupportedException();
        void ITranslationProvider.DeleteTranslation(string basePhrase, MiejsceFrazy placeOfThePhrase) => throw new NotSupportedException();
        void ITranslationProvider.DeleteTranslation(string basePhrase, MiejsceFrazy placeOfThePhrase, int languageId) => throw new NotSupportedException();
        TranslationPhraseDto ITranslationProvider.Get(long basePhraseId, int languageId) => throw new NotSupportedException();
        TranslationBasePhraseDto[] ITranslationProvider.GetAllBasePhrases() => throw new NotSupportedException();
        void ITranslationProvider.Update(long basePhraseId, int languageId, string translationValue) => throw new NotSupportedException();
        bool ITranslationProvider.DoesTranslationExist(long phraseId, int languageId) => throw new NotSupportedException();
        MiejsceFrazy[] ITranslationProvider.PlaceOfPhraseValues => throw new NotSupportedException();
        Dictionary<string, string> ITranslationProvider.PlaceOfPhraseDictionary => throw new NotSupportedException();
        void ITranslationProvider.ClearTranslationsInAllLanguages() => throw new NotSupportedException();

        #endregion
    }
}
