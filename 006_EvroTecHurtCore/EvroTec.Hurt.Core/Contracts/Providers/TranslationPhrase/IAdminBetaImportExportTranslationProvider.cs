/*
 * Declares CSV import and export of translation phrases.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.TranslationPhrase
{
    using System.IO;
    using EvroTec.Hurt.Model.AdminBeta.Translation;
    using EvroTec.Hurt.Model.Contracts.CSVModels;

    public interface IAdminBetaImportExportTranslationProvider
    {
        /// <summary>
        /// Import reads a Stream together with its content type into one language and reports an
        /// AdminBetaCsvImportResultModel.
        /// </summary>
        AdminBetaCsvImportResultModel ImportTranslationPhrasesFromCsvFile(string contentType, Stream stream, int languageId);
        AdminBetaCsvExportModel ExportTranslationPhrasesFromCsvFile(AdminBetaTranslationPhraseTableFilter tableFilterModel);
    }
}
