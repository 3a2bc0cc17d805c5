/*
 * Contract for the admin user activity table: the query returns filtered, ordered
 * AdminBetaUserActivityTableModel rows for a client, and the builder applies the table filter
 * model to an IFilterUserActivitiesDb.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.UserActivity;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaUserActivityProvider
{
    AdminBetaObjectTable<AdminBetaUserActivityTableModel> GetFilteredAndOrderedUserActivityAdminTable(
        AdminBetaUserActivityTableFilter tableFilterModel, IKlient client);

    IFilterUserActivitiesDb BuildUserActivityTableFilter(
        IFilterUserActivitiesDb filterAction, AdminBetaUserActivityTableFilter tableFilterModel);
}
