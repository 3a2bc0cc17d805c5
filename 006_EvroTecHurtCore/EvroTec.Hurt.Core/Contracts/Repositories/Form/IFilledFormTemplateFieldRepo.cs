/*
 * Manages the fields of filled forms: attaching them to a created form, creating, updating,
 * deleting and querying them. Each update targets one field by ID and changes one value: form
 * status, employee comment or quantity. Fallback values are handled in two ways. One query finds
 * fields that lack them, and SetFallbackValuesForFilledFields writes them in bulk from a
 * field-ID-to-value dictionary.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Form;

public interface IFilledFormTemplateFieldRepo
{
    void AttachFilledFormTemplateFieldsToFilledForm( long createdFilledFormTemplateId,
        FilledFormTemplateFieldDto[] filledFormTemplateFields );

    void UpdateFilledFormTemplateDocumentItemFormStatus( long filledFormTemplateFieldId, long documentItemFormStatusId );
    void UpdateFilledFormTemplateDocumentItemEmployeeComment( long filledFormTemplateFieldId, string employeeComment );

    void UpdateFilledFormTemplateDocumentItemQuantity( long filledFormTemplateFieldId,
        decimal actualQuantity );

    /// <summary>
    /// Takes both the filled form ID and the template field ID, placing the given field DTOs under
    /// that one template field of that one filled form.
    /// </summary>
    void PutInternalFormTemplateField( long filledFormTemplateId, long formTemplateFieldId,
        FilledFormTemplateFieldDto[] fieldsToPut );

    void DeleteFilledFormTemplateFields( params long[] filledFormTemplateFieldIds );

    void DeleteAllEmptyFilledFormTemplateFields();

    void CreateFilledFormTemplateFields( FilledFormTemplateFieldDto[] formTemplateFieldDtos );

    void SetFallbackValuesForFilledFields( Dictionary<long, string> filledFormTemplateFieldIdsWithFallbackValuesToSet );

    FilledFormTemplateFieldDto[] GetFilledFormTemplateFieldsWithInvalidValues( long[] fieldIdsToCheckForInvalidValues );

    FilledFormTemplateFieldDto[] GetFilledFormTemplateFieldsWithoutFallbackValues( long filledFormTemplateId );

    FilledFormTemplateFieldDto GetFilledFormTemplateField( long filleFormTemplateFieldId );

    bool IsFormTemplateFieldUsedInFilledFormFields( long formTemplateFieldId );

    long[] GetFilledFormTemplatesIdsWithDocument( long formFieldId, DocumentDto document,
        bool? resolved );

   /// <summary>
   /// Returns fields grouped by filled form ID; the two flags narrow which fields are included.
   /// </summary>
   Dictionary<long, FilledFormTemplateFieldDto[]> GetFilledFormIdVsFields(bool onlyForClient, bool onlyActive,
      params long[] filledFormIds);
}
