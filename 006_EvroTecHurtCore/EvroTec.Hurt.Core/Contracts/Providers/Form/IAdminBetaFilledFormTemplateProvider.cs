/*
 * Declares one paged query for the admin-beta filled-form list; unlike the other admin-beta
 * tables, it reports a page count through allPagesCount rather than a row count.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using Hurt.Model.Contracts.DTOs.Form;
using Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm;

public interface IAdminBetaFilledFormTemplateProvider
{
    FilledFormTemplateDto[] GetAdminBetaFilteredFilledFormTemplateList(AdminBetaFilledFormTemplateListFilter listFilterModel, IKlient client, int languageId, out int allPagesCount);
}
