/*
 * Declares the contract for fields within form templates: a single put call for writing a field,
 * reordering, deleting, reading by template, id, description or type, and describing field types
 * through FriendlyNameAttribute.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using Hurt.Model.AtrybutyKlas;
using Hurt.Model.Contracts.DTOs.Form;
using Hurt.Model.Enums;
using System.Collections.Generic;

public interface IFormTemplateFieldProvider
{
    /// <summary>
    /// The field id, template id, fieldType and forEmployee are all nullable, so a call can leave
    /// any of them out.
    /// </summary>
    void PutFormTemplateField(FormTemplateFieldDto formTemplateFieldPutModel, long? formTemplateFieldId, long? formTemplateId, TypPolaFormularza? fieldType, bool? forEmployee, int languageId);
    /// <summary>
    /// The array order is the only input, so the ids must be passed in the order they should take.
    /// </summary>
    void UpdateFormTemplateFieldsOrder(long[] formTemplateFieldIds);
    void DeleteFormTemplateField(long formTemplateFieldId, int languageId);
    /// <summary>
    /// Returns void and takes the templates as params, the same shape as
    /// SetHasDocumentFieldForFormTemplates.
    /// </summary>
    void FillFieldsForFormTemplates(int languageId, params FormTemplateDto[] formTemplates);
    /// <summary>
    /// Keyed by int, while GetFriendlyNameForFieldType takes the TypPolaFormularza value itself.
    /// </summary>
    Dictionary<int, FriendlyNameAttribute> GetAvailableFormFieldTypesToCreate();
    FriendlyNameAttribute GetFriendlyNameForFieldType(TypPolaFormularza fieldType);
    FormTemplateFieldDto[] GetFieldsAddedToFormTemplate(long formTemplateId, bool forEmployee, bool onlyActive, int languageId);
    FormTemplateFieldDto GetSingleFormTemplateField(long formTemplateFieldId, int languageId);
    FormTemplateFieldDto GetFieldByFormIdAndDescription(int languageId, long formTemplateId, string description);
    FormTemplateFieldDto GetDocumentFormTemplateField(FormTemplateDto formTemplate);
    long[] GetFieldIdsByFieldType(params Hurt.Model.Enums.TypPolaFormularza[] formFieldTypes);
    void SetHasDocumentFieldForFormTemplates(int languageId, params FormTemplateDto[] formTemplates);
}
