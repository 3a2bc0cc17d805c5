using EvroTec.Hurt.Core.Contracts.Providers.Translation;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Translation;
using EvroTec.Hurt.Model.Enums;
using ServiceStack.OrmLite;
using System.Collections.Generic;
using System.Linq;
using System;

namespace EvroTec.Hurt.Core.Providers.Translation
{
    /// <summary>
    /// Poprawki tłumaczeń dla skryptów aktualizacyjnych.
    /// </summary>
    public class TranslationCSharpScriptProvider : ITranslationCSharpScriptProvider
    {
        private readonly IDaneDostep daneDostep;

        public TranslationCSharpScriptProvider(IDaneDostep daneDostep, ITranslationProvider tlumaczenia)
        {
            this.daneDostep = daneDostep;
            this.tlumaczenia = tlumaczenia;
        }

        private readonly ITranslationProvider tlumaczenia;

        /// <summary>
        /// Frazom bazowym z podanego miejsca nadaje Id wyliczone z ich miejsca i treści (ITranslationProvider.GetBasePhraseId)
        /// i przenosi na nie ich tłumaczenia.
        /// </summary>
        public void UpdateTranslatationPhraseByPlaceOfPhrase(MiejsceFrazy placeOfThePhrase)
        {
            var frazy = daneDostep.DbORM.SqlList<TranslationBasePhraseDto>("SELECT Id, Phrase, PlaceOfThePhrase FROM TranslationBasePhrase WHERE PlaceOfThePhrase = @placeOfThePhrase", new { placeOfThePhrase });
            foreach (var fraza in frazy)
            {
                long noweId = tlumaczenia.GetBasePhraseId(fraza.Phrase, placeOfThePhrase);
                daneDostep.DbORM.ExecuteNonQuery("UPDATE TranslationBasePhrase SET Id = @noweId WHERE Id = @Id; UPDATE TranslationPhrase SET PhraseId = @noweId WHERE PhraseId = @Id",
                    new { noweId, fraza.Id });
            }
        }

        #region Niewołane przez zadania tego wydania

        void ITranslationCSharpScriptProvider.UpdateTranslatationPhraseByPlaceOfPhrase(MiejsceFrazy placeOfThePhrase) => throw new NotSupportedException();

        #endregion
    }
}
