/*
 * Admin contract for logs. It builds the filtered, ordered log table for a client and reads one
 * distinct log for preview.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Logs;
using EvroTec.Hurt.Model.Contracts.DTOs.Logs;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaLogProvider
  {
    AdminBetaObjectTable<AdminBetaLogTableModel> GetFilteredAndOrderedLogAdminTable(AdminBetaLogTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Adds criteria from the table model to the given IFilterDistinctLogDb and returns it.
    /// </summary>
    IFilterDistinctLogDb BuildLogTableFilter(IFilterDistinctLogDb filterAction, AdminBetaLogTableFilter tableFilterModel);

    /// <summary>
    /// Looks up one distinct log by its string id.
    /// </summary>
    DistinctLogDto GetDistinctLogForPreview(string distinctLogId);
  }
}
