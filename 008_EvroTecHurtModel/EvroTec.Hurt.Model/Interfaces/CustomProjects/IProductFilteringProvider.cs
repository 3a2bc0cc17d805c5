/*
 * Builds custom filters for a language and client as int keys mapped to sets of long ids.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces.CustomProjects
{
    public interface IProductFilteringProvider
    {
        public Dictionary<int, HashSet<long>> SetCustomFilters(LanguageDto language, ClientDto client);
    }
}
