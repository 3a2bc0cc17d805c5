/*
 * Declares the main contract for filled forms. It covers filling a template; reading filled forms
 * singly, by ids, by date range, by document or for a data table; changing status and assigned
 * employee; and archiving. It also builds select-list dictionaries and per-status counts. The two
 * status-update overloads accept the acting user either as IKlient or as ClientLightDto and both
 * return a long. FillFilledFormTemplates takes the forms to populate as a params array.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using System;
using Hurt.Model.Contracts.DTOs.File;
using Hurt.Model.Contracts.DTOs.Form;
using Hurt.Model.Interfaces;
using System.Collections.Generic;
using System.IO;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;

public interface IFilledFormTemplateProvider
{
    /// <summary>
    /// The returned long can be handed on as oldStatusId to
    /// IFilledFormTemplateCommentProvider.CreateCommentDuringChangeStatus together with
    /// newStatusId.
    /// </summary>
    long UpdateFilledFormTemplateStatusAndReturnOldStatus(long filledFormTemplateId, IKlient actualClientLogged, long newStatusId, string clientIp, int languageId);
    long UpdateFilledFormTemplateStatusAndReturnOldStatus(long filledFormTemplateId, Hurt.Model.Contracts.DTOs.Client.ClientLightDto actualClientLogged, long newStatusId, string clientIp, int languageId);
    FilledFormTemplateDto[] GetFilteredFilledFormTemplates(Action<EvroTec.Hurt.Core.Contracts.Filters.IFilterFormularzWypelnionyDb> filter, Hurt.Model.Contracts.DTOs.Client.ClientLightDto client);
    void UpdateFilledFormTemplateAssignedEmployee(long filledFormTemplateId, IKlient actualClientLogged, long employeeId, string clientIp, int languageId);
    void ValidateBeforeUpdateFilledFormTemplateDocumentItemFormStatus(long filledFormTemplateId, IKlient client, long filledFormTemplateFieldId, long documentItemFormStatusId, int languageId);
    void ValidateBeforeUpdateFilledFormTemplateDocumentItemEmployeeComment(long filledFormTemplateId, IKlient client, long filledFormTemplateFieldId, int languageId);
    void FillFilledFormTemplates(int languageId, bool onlyForClient, bool onlyActive, params FilledFormTemplateDto[] filledFormTemplates);
    /// <summary>
    /// Returns a string, not an id. Files for file fields travel beside the plain values as
    /// long-keyed pairs, the same shape AttachFormTemplateFields takes.
    /// </summary>
    string FillFormTemplate(long formTemplateId, IKlient filledFormAuthor, List<FilledFormTemplateFieldDto> filledFormTemplateFields, KeyValuePair<long, FileToUploadDto>[] filledFormTemplateFieldsWithFiles, string clientIp, int languageId);
    DateTime? GetValidResponseDate(FilledFormTemplateDto filledFormTemplate);
    /// <summary>
    /// onlyForClient and onlyActive both default to true, so a plain call applies both narrowings
    /// unless the caller passes false.
    /// </summary>
    FilledFormTemplateDto GetSingleFilledFormTemplate(long filledFormTemplateId, IKlient client, int languageId, bool onlyForClient = true, bool onlyActive = true);
    FilledFormTemplateDto GetSingleFilledFormTemplateForPreview(long filledFormTemplateId, IKlient client, int languageId, bool setInitialValues = false);
    FormTemplateFieldDto[] SetDefaultValuesInFieldsToFill(FormTemplateFieldDto[] fieldsToModify, Dictionary<long, string> idVsFormFieldValueToSet);
    FilledFormTemplateDto[] GetFilledFormTemplatesBetweenDateRange(long formTemplateId, DateTime startDate, DateTime endDate, IKlient client);
    FilledFormTemplateDto[] GetFilledFromTemplatesWithDocumentIdForSpecifiedFormTemplateField(long formFieldId, long documentId, bool? resolved, IKlient client, int languageId);
    /// <summary>
    /// archivalDays is an int count of days, and the affected forms come back as the result.
    /// </summary>
    FilledFormTemplateDto[] ArchiveFilledFormTemplates(int archivalDays, IKlient client);
    FilledFormTemplateDto[] GetFilledFormTemplatesForDatatable(long formTemplateId, IKlient client, int languageId, bool shouldLoadDocuments);
    FilledFormTemplateDto[] GetFilledFormTemplatesByIds(IKlient client, int languageId, params long[] filledFormTemplateIds);
    Dictionary<string, string> GetFormAssignedEmployeesDictionaryForSpecificFormTemplate(long formTemplateId, IKlient client);
    Dictionary<string, string> GetFormAuthorsDictionaryForSpecificFormTemplate(long formTemplateId, IKlient client);
    /// <summary>
    /// authorIds and productsIds are arrays, while assignedEmployeeId and filledFormIndex are
    /// nullable, giving four optional narrowings on top of formTemplateId.
    /// </summary>
    FormStatusWithFilledFormsCount[] GetFormTemplateStatusesWithFilledFormsCount(
        long formTemplateId,
        long[] authorIds,
        long? assignedEmployeeId,
        int? filledFormIndex,
        long[] productsIds,
        IKlient client,
        int languageId);
    FormTemplateDto GetSingleFormTemplateToFill(long formTemplateId, int languageId, bool forEmployee = false);
    FormTemplateDto GetInternalFilledFormTemplate(long formTemplateId, long filledFormTemplateId, IEvrotecHelper evrotecHelper);
    /// <summary>
    /// Takes the same stream, length and name inputs as
    /// ReturnValidFilledFormTemplateCommentFileToUpload in the comment provider.
    /// </summary>
    FileToUploadDto ReturnValidFilledFormTemplateFieldFileToUpload(Stream inputStream, int contentLength, string fileName);
}
