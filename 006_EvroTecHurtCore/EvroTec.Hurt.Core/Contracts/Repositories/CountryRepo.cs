/*
 * Declares the repository contract for countries, all carried as Api.SdkModel.Address.CountryDto.
 * It creates one country or inserts many, updates with a language id, removes, checks whether
 * removal is possible, and reads by id, by name, all of them, or the visible ones with symbols.
 * The admin table read returns its total row count through an out parameter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Country;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface ICountryRepo
    {
        long Create(Api.SdkModel.Address.CountryDto countryDto);

        void Insert(Api.SdkModel.Address.CountryDto[] countries);

        /// <summary>
        /// Because the ids are params, callers may pass one id, several ids or an array.
        /// </summary>
        void RemoveCountries(params long[] countriesIds);

        void Update(Api.SdkModel.Address.CountryDto[] countries, int languageId);

        bool CheckIfCountryCanBeRemoved(long countryId);

        /// <summary>
        /// The reads take a languageId; GetSingleWithoutTranslation is the only single read without
        /// one.
        /// </summary>
        Api.SdkModel.Address.CountryDto Get(long id, int languageId);

        /// <summary>
        /// filterAction defaults to null, so a call may leave out the filter.
        /// </summary>
        Api.SdkModel.Address.CountryDto[] GetAll(int languageId, Action<IFilterCountryDb> filterAction = null);

        Api.SdkModel.Address.CountryDto GetByName(string name, int languageId);

        AdminBetaCountryTableModel[] GetFilteredAndOrderedCountryAdminTable(
            Action<IFilterCountryDb> filterAction,
            AdminBetaObjectTable<AdminBetaCountryTableModel> tableModel,
            AdminBetaCountryTableFilter tableFilterModel,
            int languageId,
            out int allRowsCount);

        Api.SdkModel.Address.CountryDto GetSingleWithoutTranslation(long id);

        Api.SdkModel.Address.CountryDto[] GetVisibleWithSymbols(int languageId);
    }
}
