/*
 * Groups the sales targets shown for one employee, each paired with its summary.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;

namespace EvroTec.Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;

public class EmployeeSalesTargetsForEmployeePreview
{
    /// <summary>
    /// Stores both arguments as given, with no copying or null checks.
    /// </summary>
    public EmployeeSalesTargetsForEmployeePreview(
        ClientLightDto employee,
        EmployeeSalesTargetForEmployeePreview[] employeeSalesTargets)
    {
        Employee = employee;
        EmployeeSalesTargets = employeeSalesTargets;
    }

    public ClientLightDto Employee { get; set; }
    public EmployeeSalesTargetForEmployeePreview[] EmployeeSalesTargets { get; set; }
}
