/*
 * Declares work on the fields of filled forms: creating, deleting and updating them, attaching
 * submitted values and files, checking them before submit, and loading them for display. Several
 * methods take params arrays of ids or DTOs. The two Fill... methods return void and take the
 * forms or fields to populate. UpdateFilledFormTemplateDocumentItemQuantity hands back the
 * affected document and item through out parameters. Those out parameters have the same types that
 * IFilledFormTemplateCommentProvider.CreateAfterUpdateItemQuantity takes, so its results can be
 * passed straight on.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using Hurt.Model.Contracts.DTOs.File;
using Hurt.Model.Contracts.DTOs.Form;
using Hurt.Model.Interfaces;
using ModelBLL.Interfejsy;
using System.Collections.Generic;
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;
using EvroTec.Hurt.Model.Contracts;

public interface IFilledFormTemplateFieldProvider
{
    void UpdateFilledFormTemplateDocumentItemFormStatus(long filledFormTemplateFieldId, long documentItemFormStatusId);
    void UpdateFilledFormTemplateDocumentItemEmployeeComment(long filledFormTemplateFieldId, string employeeComment);
    void DeleteFilledFormTemplateFields(params long[] filledFormTemplateFieldIds);
    void DeleteAllEmptyFilledFormTemplateFields();
    void CreateFilledFormTemplateFields(FilledFormTemplateFieldDto[] formTemplateFieldDtos);
    void SetFallbackValuesForFilledFields(long filledFormTemplateId, int languageId);
    /// <summary>
    /// client defaults to null, so a call may omit it.
    /// </summary>
    void PutInternalFormTemplateField(long filledFormTemplateId, long formTemplateFieldId, FilledFormTemplateFieldDto[] fieldsToPut, IKlient client = null);
    /// <summary>
    /// Maps each filled form id to its field array. onlyForClient and onlyActive are the same flags
    /// that FillFieldsForFilledFormTemplates takes.
    /// </summary>
    Dictionary<long, FilledFormTemplateFieldDto[]> GetFilledFormIdVsFields(bool onlyForClient, bool onlyActive, params long[] filledFormIds);
    /// <summary>
    /// Files arrive apart from the plain field values, as pairs of a long key and a
    /// FileToUploadDto. The template field definitions and languageId are passed alongside.
    /// </summary>
    void AttachFormTemplateFields(long filledFormTemplateId, List<FilledFormTemplateFieldDto> filledFormTemplateFields, KeyValuePair<long, FileToUploadDto>[] filledFormTemplateFieldsWithFiles, FormTemplateFieldDto[] formTemplateFieldsDto, int languageId);
    bool IsFormTemplateFieldUsedInFilledFormFields(long formTemplateFieldId);
    void ValidateFilledFormTemplateBeforeSubmit(List<FilledFormTemplateFieldDto> filledFormTemplateFields, IKlient client, int languageId);
    void UpdateFilledFormTemplateDocumentItemQuantity(FilledFormTemplateDocumentItemsFromDocumentsFieldDto filledFormTemplateField, decimal actualQuantity, IEvrotecHelper evrotecHelper, out FilledFormTemplateDocumentItemsFromDocumentFieldDocument document, out FilledFormTemplateDocumentItemsFromDocumentFieldDocumentItem documentItem);
    /// <summary>
    /// Takes only the ids to check and returns the fields among them whose values fail.
    /// </summary>
    FilledFormTemplateFieldDto[] GetFilledFormTemplateFieldsWithInvalidValues(long[] fieldIdsToCheckForInvalidValues);
    FilledFormTemplateDocumentItemsFromDocumentsFieldDto GetSingleFilledFormTemplateFieldForProductQuantityChangeEvent(long filledFormTemplateFieldId, IEvrotecHelper evrotecHelper);
    /// <summary>
    /// resolved is a nullable bool, giving three choices: true, false or null.
    /// </summary>
    long[] GetFilledFormTemplatesIdsWithDocument(long formFieldId, long documentId, IKlient client, bool? resolved, int languageId);
    void FillFieldsForFilledFormTemplates(bool onlyForClient, bool onlyActive, params FilledFormTemplateDto[] filledFormTemplates);
    void FillFilledFormTemplateFields(int languageId, params FilledFormTemplateFieldDto[] filledFormTemplateFields);
}
