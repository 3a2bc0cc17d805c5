/*
 * Declares per-client permanent filters: long ids are added as a set, read back as sets grouped
 * under int keys, and removed by set, by attribute id, or all at once.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.PermanentFilters
{
    public interface IPermanentFiltersProvider
    {
        void AddPermanentFilters(ClientLightDto requestingClient, HashSet<long> filters, bool changeFeature = false);

        Dictionary<int, HashSet<long>> GetCurrentPermanentFilters(ClientLightDto requestingClient);

        void DeleteFeatureFromPermanentFilter(ClientLightDto requestingClient, HashSet<long> filters);

        void DeletePermanentFilter(ClientLightDto requestingClient, int attributeId);

        void DeleteAllPermanentFilters(ClientLightDto requestingClient);
    }
}
