/*
 * Admin table contract for languages, producing the filtered, ordered table for a client along
 * with its database filter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Language;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaLanguageProvider
  {
    AdminBetaObjectTable<AdminBetaLanguageTableModel> GetFilteredAndOrderedLanguageAdminTable(AdminBetaLanguageTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Adds criteria from the table model to the given language filter and returns it.
    /// </summary>
    IFilterJezykDb BuildLanguageTableFilter(IFilterJezykDb filterAction, AdminBetaLanguageTableFilter tableFilterModel);
  }
}
