/*
 * Contract for project-specific hooks into product filtering: filters are maps from an int key to
 * sets of long ids, and the two ref parameters let an implementation replace the caller's filter
 * map or filtered product id set outright.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ICustomProjectProvider
{
    void AddCustomFilters(IKlient klient, int lang, ref Dictionary<int, HashSet<long>> filters);
    Dictionary<int, HashSet<long>> GetCustomFilters(LanguageDto language, IKlient client);
    void AdditionalAcionAfterFilteringProducts(IKlient client,
        Dictionary<long, IProduktKlienta> produktyKlienta, ref HashSet<long> filteredProductIds,
        long? categoryFilterId, Dictionary<int, HashSet<long>> selectedFilters,
        Dictionary<int, HashSet<long>> staticFilters);
}
