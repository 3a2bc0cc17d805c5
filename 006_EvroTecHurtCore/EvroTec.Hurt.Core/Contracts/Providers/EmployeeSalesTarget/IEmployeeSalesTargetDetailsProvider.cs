/*
 * Declares one query for sales target details, selected by a callback that receives an
 * IFilterEmployeeSalesTargetDetailsDb for the caller to set criteria on.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.EmployeeSalesTarget;

using System;
using Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;
using EvroTec.Hurt.Core.Contracts.Filters.EmployeeSalesTarget;

public interface IEmployeeSalesTargetDetailsProvider
{
    EmployeeSalesTargetDetailsDto[] GetFilteredEmployeeSalesTargetDetails(Action<IFilterEmployeeSalesTargetDetailsDb> filterAction);
}
