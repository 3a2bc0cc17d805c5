/*
 * Declares a chainable filter for platform modules, matching the client product action filter
 * method for method. Every call returns the filter, so criteria can be chained.
 */
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFiltrModulyPlatformyDb
    {
        IFiltrModulyPlatformyDb FilterById(int id);
        IFiltrModulyPlatformyDb FilterByIds(params int[] ids);
        IFiltrModulyPlatformyDb FilterByActive(bool active);
        IFiltrModulyPlatformyDb FilterByTypes(params Type[] types);
        IFiltrModulyPlatformyDb FilterByComment(string comment);
    }
}
