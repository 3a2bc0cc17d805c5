/*
 * Reads currencies from the Waluta table and adds new ones over a shared connection. Reads build a
 * filter object, let the caller's action configure it, then append its WHERE text and parameters
 * to a fixed SELECT prefix. Create picks the next free Id on the positive or the negative side
 * before inserting, so positive Ids and negative Ids each grow away from zero.
 */
using System;
using System.Data;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Core.Filters;
using EvroTec.Hurt.Model.AdminBeta.Currency;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Repositories
{
    /// <summary>
    /// Waluty z tabeli Waluta (Id, WalutaErp, WalutaB2b, NumerKonta, Kurs). Waluty z ERP mają Id dodatnie, dodane na platformie ujemne.
    /// </summary>
    public class CurrencyRepo : ICurrencyRepo
    {
        /// <summary>
        /// The shared SELECT prefix ends without a WHERE, so the filter's Where text must supply
        /// its own leading keyword. The aliases map the columns onto CurrencyDto properties.
        /// </summary>
        private const string Kolumny = "SELECT Id, WalutaErp AS NameERP, WalutaB2b AS NameB2B, NumerKonta AS AccountNumber, Kurs AS ExchangeRate FROM Waluta";

        private readonly IDbConnection polaczenie;

        public CurrencyRepo(IDbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        /// <summary>
        /// A null action leaves the filter as FilterCurrencyDb constructs it. ORDER BY Id keeps the
        /// order stable, so negative platform-added currencies come before positive ERP ones.
        /// </summary>
        public CurrencyDto[] GetFilteredCurrencies(Action<IFilterCurrencyDb> filterAction = null)
        {
            var filtr = new FilterCurrencyDb();
            filterAction?.Invoke(filtr);
            return polaczenie.SqlList<CurrencyDto>(Kolumny + filtr.Where + " ORDER BY Id", filtr.Parametry).ToArray();
        }

        public CurrencyDto GetFilteredCurrency(Action<IFilterCurrencyDb> filterAction = null)
        {
            // Returns the lowest-Id match, or null when nothing matches.
            return GetFilteredCurrencies(filterAction).FirstOrDefault();
        }

        /// <summary> Dodaje walutę z nowym Id (positiveId - następne dodatnie, inaczej następne ujemne) i wpisuje je do currencyDto. </summary>
        public void Create(CurrencyDto currencyDto, bool positiveId = false)
        {
            // IFNULL covers an empty table, and the outer two-argument MAX or MIN clamps the
            // result at zero. For example, with Ids -3, 1 and 5 the positive branch gives 6 and
            // the negative branch gives -4; with only -2 and -1, the positive branch gives 1; on
            // an empty table the results are 1 and -1.
            currencyDto.Id = positiveId
                ? polaczenie.SqlScalar<long>("SELECT MAX(IFNULL(MAX(Id), 0), 0) + 1 FROM Waluta")
                : polaczenie.SqlScalar<long>("SELECT MIN(IFNULL(MIN(Id), 0), 0) - 1 FROM Waluta");
            // The Id is written into currencyDto before the insert, so the caller sees the new Id
            // after this call returns.
            polaczenie.ExecuteSql("INSERT INTO Waluta (Id, WalutaErp, WalutaB2b, NumerKonta, Kurs) VALUES (@id, @erp, @b2b, @konto, @kurs)",
                new { id = currencyDto.Id, erp = currencyDto.NameERP, b2b = currencyDto.NameB2B, konto = currencyDto.AccountNumber, kurs = currencyDto.ExchangeRate });
        }

        #region Niewołane przez start platformy

        /// <summary>
        /// Calling any of these through ICurrencyRepo throws NotSupportedException.
        /// </summary>
        void ICurrencyRepo.Update(CurrencyDto currency) => throw new NotSupportedException();
        void ICurrencyRepo.Remove(params long[] currencyId) => throw new NotSupportedException();
        void ICurrencyRepo.Insert(CurrencyDto[] currencies) => throw new NotSupportedException();
        void ICurrencyRepo.Update(CurrencyDto[] currencies) => throw new NotSupportedException();

        AdminBetaCurrencyTableModel[] ICurrencyRepo.GetFilteredAndOrderedCurrencyAdminTable(Action<IFilterCurrencyDb> filterAction,
            AdminBetaObjectTable<AdminBetaCurrencyTableModel> tableModel, AdminBetaCurrencyTableFilter tableFilterModel, out int allRowsCount) => throw new NotSupportedException();

        #endregion
    }
}
