/*
 * Pairs one sales target with its summary for a single employee's preview.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;

namespace EvroTec.Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;

public class EmployeeSalesTargetForEmployeePreview
{
    public EmployeeSalesTargetDto EmployeeSalesTarget { get; set; }
    public EmployeeSalesTargetSummary Summary { get; set; }
}
