/*
 * Shows one sales target across many employees. Each employee is a dictionary key mapped to that
 * employee's summary. Two counts are computed from the dictionary on every read.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;

namespace EvroTec.Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;

public class EmployeeSalesTargetsForEmployeesPreview
{
    public EmployeeSalesTargetsForEmployeesPreview(
        EmployeeSalesTargetDto employeeSalesTarget,
        Dictionary<ClientLightDto, EmployeeSalesTargetSummary> employeeSalesTargetSummaries)
    {
        EmployeeSalesTarget = employeeSalesTarget;
        EmployeeSalesTargetSummaries = employeeSalesTargetSummaries;
    }

    public EmployeeSalesTargetDto EmployeeSalesTarget { get; set; }
    /// <summary>
    /// Keys are ClientLightDto instances, so lookups use whatever equality that type defines.
    /// </summary>
    public Dictionary<ClientLightDto, EmployeeSalesTargetSummary> EmployeeSalesTargetSummaries { get; set; }

    public int AllEmployeeQuantity => EmployeeSalesTargetSummaries.Count;
    /// <summary>
    /// Counts entries whose summary reports IsTargetAchieved. For example, 3 employees with 2
    /// achieved gives 2 here and 3 from AllEmployeeQuantity. Both counts throw if the dictionary is
    /// null.
    /// </summary>
    public int EmployeesMetTargetQuantity => EmployeeSalesTargetSummaries.Count(x => x.Value.IsTargetAchieved);
}
