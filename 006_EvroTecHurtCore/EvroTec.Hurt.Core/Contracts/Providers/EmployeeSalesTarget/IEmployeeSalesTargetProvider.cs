/*
 * Declares read access to a client's employee sales targets, exposes a CacheKey string, and lists
 * the target types that may be created.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.EmployeeSalesTarget;

using System;
using Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;
using Hurt.Model.Interfaces;
using System.Collections.Generic;

public interface IEmployeeSalesTargetProvider
{
    string CacheKey { get; }

    EmployeeSalesTargetDto[] GetAll(IKlient client);
    /// <summary>
    /// filter is a plain Func delegate rather than an expression, so it is evaluated in memory
    /// against each DTO.
    /// </summary>
    EmployeeSalesTargetDto[] GetFiltered(IKlient client, Func<EmployeeSalesTargetDto, bool> filter);
    EmployeeSalesTargetDto GetSingle(int id, IKlient client);
    Dictionary<string, string> GetAvailableTargetTypesToCreate(List<string> keyFilter, string valueFilter);
}
