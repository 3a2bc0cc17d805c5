/*
 * Declares conversion steps for stored form data. Reads return old field configuration keyed by
 * field id, matching writes accept id-to-parameters maps, and parameterless steps work on the
 * fallback values of filled fields.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using System.Collections.Generic;
using Hurt.Model.Contracts.DTOs.Form;

public interface IFormCsharpUpdateScriptsProvider
{
    Dictionary<long, string> GetOldSelectListFormTemplateFieldOptions();
    Dictionary<long, KeyValuePair<string, string>> GetOldDocumentSelectListFieldConfig();
    Dictionary<long, KeyValuePair<string, string>> GetOldDocumentItemsFromDocumentsFieldConfig();
    /// <summary>
    /// Accepts the same long-to-string shape that GetOldSelectListFormTemplateFieldOptions returns,
    /// so a read result can be transformed and written back by id.
    /// </summary>
    void UpdateOldFormTemplateFieldsParameters(Dictionary<long, string> idVsParametersDictionary);
    Dictionary<long, string> GetProductSelectListFieldConfig();
    void UpdateOldProductSelectListFieldsParameters(Dictionary<long, string> idVsParametersDictionary);
    FilledFormTemplateFieldDto[] GetFilledFormTemplateFieldsWithOldFallbackValueFormat();
    void GenerateMissingFallbackValuesForFilledFormTemplateFields();
    void SetFallbackValueForDocumentItemFilledFields();
    void UpdateDocumentSelectListFieldInvalidFallbackValues();
}
