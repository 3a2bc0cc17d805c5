/*
 * Declares the repository contract for currencies as CurrencyDto. It offers filtered reads of many
 * or one, create, insert and update singly or in batches, removal by id, and the admin table fill
 * with a total row count.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Currency;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface ICurrencyRepo
    {
        CurrencyDto[] GetFilteredCurrencies(Action<IFilterCurrencyDb> filterAction = null);

        /// <summary>
        /// Returns one CurrencyDto rather than an array; filterAction is optional here as well.
        /// </summary>
        CurrencyDto GetFilteredCurrency(Action<IFilterCurrencyDb> filterAction = null);

        void Update(CurrencyDto currency);

        /// <summary>
        /// Although the parameter name is singular, it is params long[], so one id or many may be
        /// passed.
        /// </summary>
        void Remove(params long[] currencyId);

        /// <summary>
        /// positiveId defaults to false, so a caller must pass true explicitly to request it.
        /// </summary>
        void Create(CurrencyDto currencyDto, bool positiveId = false);

        void Insert(CurrencyDto[] currencies);

        void Update(CurrencyDto[] currencies);

        AdminBetaCurrencyTableModel[] GetFilteredAndOrderedCurrencyAdminTable(
            Action<IFilterCurrencyDb> filterAction,
            AdminBetaObjectTable<AdminBetaCurrencyTableModel> tableModel,
            AdminBetaCurrencyTableFilter tableFilterModel,
            out int allRowsCount);
    }
}
