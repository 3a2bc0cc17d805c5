/*
 * Declares the admin-beta side of employee sales targets: previews of targets and their
 * realisation for one or all employees, a paged filtered table, and create, update and delete,
 * each taking the acting IKlient.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.EmployeeSalesTarget;

using Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;
using Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.AdminBeta.EmployeeSalesTarget;

public interface IAdminBetaEmployeeSalesTargetProvider
{
    EmployeeSalesTargetsForEmployeePreview GetEmployeeSalesTargetsForEmployeePreview(IKlient client);
    EmployeeSalesTargetsForEmployeePreview GetEmployeeSalesTargetsInEmployeeRealisation(IKlient client, long employeeId);
    EmployeeSalesTargetsForEmployeesPreview[] GetEmployeeSalesTargetsInEmployeesRealisation(IKlient client);
    /// <summary>
    /// pageSize and currentPage pick one page, while allRowsCount reports the row total across all
    /// pages.
    /// </summary>
    EmployeeSalesTargetDto[] GetFilteredAndOrdered(AdminBetaEmployeeSalesTargetTableFilter tableFilter, IKlient client, int pageSize, int currentPage, out int allRowsCount);
    /// <summary>
    /// The id is an int here, matching GetSingle in IEmployeeSalesTargetProvider, not the long ids
    /// used by the form contracts.
    /// </summary>
    void Delete(int id, IKlient client);
    void Create(EmployeeSalesTargetDto employeeSalesTarget, IKlient client);
    void Update(EmployeeSalesTargetDto employeeSalesTarget, IKlient client);
}
