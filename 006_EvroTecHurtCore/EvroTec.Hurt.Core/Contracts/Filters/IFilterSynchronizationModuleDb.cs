/*
 * Narrows synchronization module queries by id, activity and module type; every method returns the
 * filter.
 */
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterSynchronizationModuleDb
    {
        IFilterSynchronizationModuleDb FilterById(long id);
        IFilterSynchronizationModuleDb FilterByIds(long[] ids);
        IFilterSynchronizationModuleDb OnlyActive();
        /// <summary>
        /// Types are passed as a HashSet&lt;Type&gt;, so duplicates collapse before the call.
        /// </summary>
        IFilterSynchronizationModuleDb FiletByTypes(HashSet<Type> types);
    }
}
