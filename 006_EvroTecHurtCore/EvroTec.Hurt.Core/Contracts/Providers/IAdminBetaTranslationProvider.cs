/*
 * Contract for translation phrases in the admin panel: a filtered, ordered table for one language,
 * a CSV export spanning several languages, a filter builder, and a single row model for one base
 * phrase in one language.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Translation;
using EvroTec.Hurt.Model.Contracts.CSVModels;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaTranslationProvider
{
    AdminBetaObjectTable<AdminBetaTranslationPhraseTableModel> GetFilteredAndOrderedTranslationAdminTable(
        AdminBetaTranslationPhraseTableFilter tableFilterModel, IKlient client, int languageId);

    List<TranslationPhraseCsvModel> GetAdminCsvTranslation(AdminBetaTranslationPhraseTableFilter tableFilterModel,
        int[] languageIds);

    /// <summary>
    /// languageIds is a params array, so one filter can target any number of languages, matching
    /// the int[] that the CSV call accepts.
    /// </summary>
    IFilterTranslationPhrase BuildTranslationTableFilter(IFilterTranslationPhrase filterAction,
        AdminBetaTranslationPhraseTableFilter tableFilterModel, params int[] languageIds);

    AdminBetaTranslationPhraseTableModel GetTranslationPhraseTableModel(long basePhraseId, int languageId);
}
