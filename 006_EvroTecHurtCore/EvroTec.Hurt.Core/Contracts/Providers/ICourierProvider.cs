/*
 * Contract for couriers: create, update, removal with a separate removability check, reads by id
 * or all, a dictionary keyed by long, and a filtered dictionary of courier APIs.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs.Courier;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ICourierProvider
{
    void Create(CourierDto courierDto);
    void Remove(long id);
    void Update(long courierId, CourierDto courierDto);
    bool CanCourierBeRemoved(long courierId);

    CourierDto Get(long id);

    /// <summary>
    /// filterAction defaults to null, so GetAll() may be called with no argument.
    /// </summary>
    CourierDto[] GetAll(Action<IFilterCourierDb> filterAction = null);

    Dictionary<long, CourierDto> GetCourierDictionary();

    Dictionary<string, string> GetCourierApiDictionary(List<string> keyFilter, string valueFilter);
}
