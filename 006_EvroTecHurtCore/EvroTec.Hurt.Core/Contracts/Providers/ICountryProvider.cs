/*
 * Contract for countries using the SDK CountryDto: create returning an id, removal of several ids
 * with a separate removability check, update and bulk upsert per language, and reads by id, name,
 * symbols or all, each for a languageId.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ICountryProvider
{
    public long Create(CountryDto countryDto);

    public void Remove(params long[] countriesIds);
    void Update(long id, CountryDto countryDto, int languageId);
    public void UpsertCountries(CountryDto[] countries, int languageId);
    bool CheckIfCountryCanBeRemoved(long countryId);

    CountryDto Get(long id, int languageId);

    CountryDto[] GetAll(int languageId);

    CountryDto[] GetAllBySymbol(string[] symbols, int languageId);

    CountryDto GetByName(string name, int languageId);

    /// <summary>
    /// languageId defaults to 0 here, and the result is keyed by a long country id.
    /// </summary>
    Dictionary<long, CountryDto> GetAllCountiresDictionaryIdVsCountry(int languageId = 0);
    Dictionary<string, string> GetAllCountiresDictionaryIdVsCountryName(List<string> keyFilter, string valueFilter);

    /// <summary>
    /// Returns string keys and values narrowed by keyFilter and valueFilter, and unlike the
    /// dictionary above it also takes a languageId.
    /// </summary>
    Dictionary<string, string> GetVisibleCountiresWithSymbolDictionaryIdVsCountryName(List<string> keyFilter,
        string valueFilter, int languageId);
    Dictionary<string,string> GetCountrySyncFieldsPropertiesDictionary(List<string> keyFilter, string valueFilter, int languageId);
}
