/*
 * Admin table contract for countries. The table request also takes a languageId, and the Build
 * method supplies the matching database filter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Country;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaCountryProvider
  {
    AdminBetaObjectTable<AdminBetaCountryTableModel> GetFilteredAndOrderedCountryAdminTable(AdminBetaCountryTableFilter tableFilterModel, IKlient client, int languageId);

    /// <summary>
    /// Adds criteria from the table model to the given country filter and returns it.
    /// </summary>
    IFilterCountryDb BuildCountryTableFilter(IFilterCountryDb filterAction, AdminBetaCountryTableFilter tableFilterModel);
  }
}
