/*
 * Declares one paged, filtered and ordered query over form template statuses, giving the total row
 * count through allRowsCount.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.AdminBeta.Form.Status;

public interface IAdminBetaFormTemplateStatusProvider
{
    FormTemplateStatusDto[] GetFilteredAndOrdered(AdminBetaFormTemplateStatusTableFilter tableFilterModel, int languageId, int pageSize, int currentPage, out int allRowsCount);
}
