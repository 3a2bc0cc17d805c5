/*
 * Declares the contract for form-template statuses: creating and updating a status, reading one
 * status or all of them, and attaching or filling statuses on FormTemplateDto objects. Most
 * members take a languageId, but the closing-status lookup takes no argument.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form
{
    using System.Collections.Generic;
    using EvroTec.Hurt.Model.Contracts.DTOs.Form;

    public interface IFormTemplateStatusProvider
    {
        void CreateFormStatus(FormTemplateStatusDto createFormStatusModel);
        void UpdateFormStatus(long formStatusId, FormTemplateStatusDto updateFormStatusModel, int languageId);
        void AttachFormStatusesToFormTemplate(FormTemplateDto formTemplate, int languageId);
        /// <summary>
        /// Because formTemplates is a params array, callers may pass templates as separate
        /// arguments or pass none, which gives an empty array.
        /// </summary>
        void FillStatusesForFormTemplates(int languageId, params FormTemplateDto[] formTemplates);
        FormTemplateStatusDto GetSingleFormStatus(long formStatusId, int languageId);
        StatusForFormTemplateDto[] GetApplicableStatusesInFormTemplate(long formTemplateId, int languageId);
        Dictionary<long, string> GetFormStatusesDictionaryForDocumentItemsFromDocumentsField(FormTemplateFieldDto formTemplateField, int languageId);
        Dictionary<string, string> GetAllFormStatusesDictionary(int languageId);
        /// <summary>
        /// Each template id key maps to an array of status ids.
        /// </summary>
        Dictionary<long,long[]> GetClosingStatusesForFormTemplatesDictionary();
        Dictionary<long, FormTemplateStatusDto> GetAllStatuses(int languageId);
    }
}
