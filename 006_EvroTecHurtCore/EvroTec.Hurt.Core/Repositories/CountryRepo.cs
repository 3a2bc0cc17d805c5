/*
 * Reads a single country row by Id from the Kraje table over a connection passed in by the caller.
 * SQL column aliases map the Polish column names onto CountryDto properties. Every other
 * ICountryRepo member is an explicit interface implementation that throws NotSupportedException,
 * so GetSingleWithoutTranslation is the only working query.
 */
using System;
using System.Data;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Model.AdminBeta.Country;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Repositories
{
    /// <summary>
    /// Kraje z tabeli Kraje (Id, Nazwa, Symbol, Synchronizowany, Widoczny).
    /// </summary>
    public class CountryRepo : ICountryRepo
    {
        /// <summary>
        /// The connection is shared and owned by the caller; this repository never opens, closes or
        /// disposes it.
        /// </summary>
        private readonly IDbConnection polaczenie;

        public CountryRepo(IDbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        /// <summary> Kraj z nazwą zapisaną w tabeli (bez tłumaczenia na język); null, gdy go nie ma. </summary>
        public CountryDto GetSingleWithoutTranslation(long id)
        {
            // The aliases (Nazwa AS Name, Synchronizowany AS Synchronized, Widoczny AS Visible)
            // must match the CountryDto property names, or those properties stay at their
            // defaults. Because Id is filtered with equality, the query returns at most the
            // matching rows, and FirstOrDefault gives null when none match.
            return polaczenie.SqlList<CountryDto>("SELECT Id, Nazwa AS Name, Symbol, Synchronizowany AS Synchronized, Widoczny AS Visible FROM Kraje WHERE Id = @id",
                new { id }).FirstOrDefault();
        }

        #region Niewołane przez start platformy

        /// <summary>
        /// These members are reachable only through an ICountryRepo reference, and each one throws
        /// NotSupportedException as soon as it is called.
        /// </summary>
        long ICountryRepo.Create(CountryDto countryDto) => throw new NotSupportedException();
        void ICountryRepo.Insert(CountryDto[] countries) => throw new NotSupportedException();
        void ICountryRepo.RemoveCountries(params long[] countriesIds) => throw new NotSupportedException();
        void ICountryRepo.Update(CountryDto[] countries, int languageId) => throw new NotSupportedException();
        bool ICountryRepo.CheckIfCountryCanBeRemoved(long countryId) => throw new NotSupportedException();
        CountryDto ICountryRepo.Get(long id, int languageId) => throw new NotSupportedException();
        CountryDto[] ICountryRepo.GetAll(int languageId, Action<IFilterCountryDb> filterAction) => throw new NotSupportedException();
        CountryDto ICountryRepo.GetByName(string name, int languageId) => throw new NotSupportedException();
        CountryDto[] ICountryRepo.GetVisibleWithSymbols(int languageId) => throw new NotSupportedException();

        AdminBetaCountryTableModel[] ICountryRepo.GetFilteredAndOrderedCountryAdminTable(Action<IFilterCountryDb> filterAction,
            AdminBetaObjectTable<AdminBetaCountryTableModel> tableModel, AdminBetaCountryTableFilter tableFilterModel, int languageId, out int allRowsCount) => throw new NotSupportedException();

        #endregion
    }
}
