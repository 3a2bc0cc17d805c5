/*
 * Exposes one query: the caller configures an IFilterEmployeeSalesTargetDetailsDb through the
 * Action and receives the matching detail DTOs.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Filters.EmployeeSalesTarget;
using EvroTec.Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;

namespace EvroTec.Hurt.Core.Contracts.Repositories.EmployeeSalesTarget
{
  public interface IEmployeeSalesTargetDetailsRepo
  {
    EmployeeSalesTargetDetailsDto[] GetFilteredEmployeeSalesTargetDetails(Action<IFilterEmployeeSalesTargetDetailsDb> filterAction);
  }
}
