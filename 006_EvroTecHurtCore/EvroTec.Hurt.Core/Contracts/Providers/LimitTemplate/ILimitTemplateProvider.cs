/*
 * Declares limit template operations: saving a template with its limit-for-offer entries, deleting
 * and reading by int id, previews and datatable rows, translated messages and an existence check.
 * It also supplies string dictionaries for templates, document types and limit thresholds.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Subaccount;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.LimitTemplate
{
    public interface ILimitTemplateProvider
    {
        /// <summary>
        /// Put receives the template and its limit-for-offer array in one call, together with the
        /// requesting client and language id.
        /// </summary>
        void Put(
            LimitTemplateDto limitTemplate,
            LimitForOfferDto[] limitForOffers,
            ClientLightDto requestingClient,
            int languageId);

        void Delete(int id, ClientLightDto requestingClient);

        LimitTemplateDto GetLimitTemplate(int id, ClientLightDto requestingClient);

        Dictionary<string, string> GetLimitTemplateApiDictionary(
            ClientLightDto requestingClient,
            List<string> keyFilter,
            string valueFilter,
            int languageId);

        /// <summary>
        /// Same dictionary shape as the method above, plus a long client id for the admin view.
        /// </summary>
        Dictionary<string, string> GetLimitTemplateApiDictionaryForAdminBeta(
            long clientId,
            ClientLightDto requestingClient,
            List<string> keyFilter,
            string valueFilter,
            int languageId);

        LimitTemplatePreviewDto GetLimitTemplatePreview(
            int id,
            ClientLightDto requestingClient,
            int languageId,
            bool includeLimitForOffers = false);

        LimitTemplateDatatableDto[] GetLimitTemplatesForDatatable(ClientLightDto requestingClient, int languageId);

        /// <summary>
        /// Format arguments arrive as a params array, so any number of them, or none, may follow
        /// the message and language id.
        /// </summary>
        string GetTranslation(string message, int languageId, params object[] parameters);
        void EnsureLimitTemplateExists(int id, ClientLightDto requestingClient, int languageId);

        Dictionary<string, string> GetDocumentTypesForLimitApiDictionary(List<string> keyFilter, string valueFilter, int languageId);
        Dictionary<string, string> GetLimitThresholdApiDictionary(
            List<string> keyFilter,
            string valueFilter,
            int languageId);
    }
}
