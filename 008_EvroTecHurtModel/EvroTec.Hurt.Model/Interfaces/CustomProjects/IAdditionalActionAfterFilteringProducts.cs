/*
 * Hook run after products are filtered. filteredProductIds is passed by ref, so an implementation
 * may replace the set itself, not only change its contents.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces.CustomProjects
{
    public interface IAdditionalActionAfterFilteringProducts
    {
        public void AdditionalActionAfterFilteringProducts<T>(ClientDto client, LanguageDto languageDto, 
            Dictionary<long, T> clientProducts, ref HashSet<long> filteredProductIds, 
            long? categoryFilterId, Dictionary<int, HashSet<long>> selectedFilters, Dictionary<int, HashSet<long>> staticFilters);
    }
}
