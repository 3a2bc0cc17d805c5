/*
 * Admin table contract for currencies, producing the filtered, ordered table for a client and the
 * database filter behind it.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Currency;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaCurrencyProvider
  {
    AdminBetaObjectTable<AdminBetaCurrencyTableModel> GetFilteredAndOrderedCurrencyAdminTable(AdminBetaCurrencyTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Adds criteria from the table model to the given currency filter and returns it.
    /// </summary>
    IFilterCurrencyDb BuildCurrencyTableFilter(IFilterCurrencyDb filterAction, AdminBetaCurrencyTableFilter tableFilterModel);
  }
}
