/*
 * Declares admin-beta reads of form templates: a filtered, ordered page with the total row count
 * as an out value, and a single template by id in a given language.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.AdminBeta.Form.Template;

public interface IAdminBetaFormTemplateProvider
{
    FormTemplateDto[] GetFilteredAndOrdered(AdminBetaFormTemplateTableFilter tableFilterModel, int languageId, int pageSize, int currentPage, out int allRowsCount);
    FormTemplateDto GetSingleFormTemplate(long formTemplateId, int languageId);
}
