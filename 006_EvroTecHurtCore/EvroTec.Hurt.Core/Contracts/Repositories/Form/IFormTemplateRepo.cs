/*
 * Creates and updates form templates and lists all of them in one language.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Form;

public interface IFormTemplateRepo
{
    void CreateFormTemplate( FormTemplateDto createFormTemplateModel );
    void UpdateFormTemplate( FormTemplateDto updateFormTemplateModel, int languageId );
    FormTemplateDto[] GetAllFormTemplates(int languageId);
}
