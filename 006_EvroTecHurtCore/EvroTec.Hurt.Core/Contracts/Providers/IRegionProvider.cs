/*
 * Declares create, update, upsert, remove and read operations for RegionDto by long id. It also
 * declares reads by visibility, country and name, and string or id-keyed dictionaries of regions.
 */
#region

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using EvroTec.Hurt.Api.SdkModel.Address;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IRegionProvider
{
    long Create(RegionDto regionDto);
    /// <summary>
    /// Because regionsIds is params, one or several ids can be removed in a call. Whether a single
    /// region may be removed is asked separately below.
    /// </summary>
    void Remove(params long[] regionsIds);
    void Update(long id, RegionDto regionDto);
    void Upsert(RegionDto[] regions);

    /// <summary>
    /// ExcludeFromCodeCoverage only marks the member for coverage tools and does not change
    /// behaviour.
    /// </summary>
    [ExcludeFromCodeCoverage]
    bool CheckIfRegionCanBeRemoved(long regionId);

    RegionDto Get(long id);
    RegionDto[] GetAll();

    RegionDto[] GetAllRegionsByVisibility(bool visible);
    RegionDto[] GetAllRegionsByVisibilityForCountryWithGivenId(long countryId, bool isVisible);

    RegionDto GetByCountryIdAndName(long id, string name);

    /// <summary>
    /// keyFilter and valueFilter are required here, unlike the optional pair in IReportProvider.
    /// </summary>
    Dictionary<string, string> GetAllRegionsDictionaryIdVsName(List<string> keyFilter, string valueFilter);

    Dictionary<long, RegionDto> GetAllRegionsDictionaryIdVsRegion();

    Dictionary<string, string> GetRegionSyncFieldsPropertiesDictionary(List<string> keyFilter, string valueFilter);
}
