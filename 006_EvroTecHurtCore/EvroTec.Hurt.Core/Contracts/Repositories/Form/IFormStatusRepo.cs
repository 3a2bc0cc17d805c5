/*
 * Creates and updates form statuses, attaches statuses to a form template and reads them in a
 * given language, either all at once or grouped by form template ID.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Form;

public interface IFormStatusRepo
{
    void CreateFormStatus( FormTemplateStatusDto createFormStatusModel );
    void UpdateFormStatus( FormTemplateStatusDto updateFormStatusModel, int languageId );

    void AttachFormStatusesToFormTemplate( long formTemplateId,
        StatusForFormTemplateDto[] statusesToAttach );

    Dictionary<long, StatusForFormTemplateDto[]> GetFormTemplateIdVsApplicableStatuses( int languageId );
    FormTemplateStatusDto[] GetAllStatuses(int languageId);
}
