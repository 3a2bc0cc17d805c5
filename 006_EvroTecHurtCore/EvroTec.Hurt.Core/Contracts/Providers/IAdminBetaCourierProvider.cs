/*
 * Admin table contract for couriers, producing the filtered, ordered table for a client along with
 * its database filter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Courier;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaCourierProvider
  {
    AdminBetaObjectTable<AdminBetaCourierTableModel> GetFilteredAndOrderedCourierAdminTable(AdminBetaCourierTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Adds criteria from the table model to the given courier filter and returns it.
    /// </summary>
    IFilterCourierDb BuildCourierTableFilter(IFilterCourierDb filterAction, AdminBetaCourierTableFilter tableFilterModel);
  }
}
