/*
 * Declares create, update and read operations for form templates. Reads come in active-only and
 * all-templates variants, each as an id-keyed map and as a select-list dictionary.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using System.Collections.Generic;
using Hurt.Model.Contracts.DTOs.Form;

public interface IFormTemplateProvider
{
    void CreateFormTemplate(FormTemplateDto createFormTemplateModel, int languageId);
    /// <summary>
    /// attachFormStatusesToFormTemplate defaults to true, so callers only pass it to switch that
    /// step off.
    /// </summary>
    void UpdateFormTemplate(long formTemplateId, FormTemplateDto updateFormTemplateModel, int languageId, bool attachFormStatusesToFormTemplate = true);
    FormTemplateDto GetSingleActiveFormTemplate(long formTemplateId, int languageId);
    Dictionary<long, FormTemplateDto> GetActiveFormTemplates(int languageId);
    Dictionary<string, string> GetActiveFormTemplatesDictionary(List<string> keyFilter, string valueFilter, int languageId);
    Dictionary<string, string> GetAllFormTemplatesDictionary(List<string> keyFilter, string valueFilter, int languageId);
    Dictionary<long, FormTemplateDto> GetAllFormTemplates(int languageId);
}
