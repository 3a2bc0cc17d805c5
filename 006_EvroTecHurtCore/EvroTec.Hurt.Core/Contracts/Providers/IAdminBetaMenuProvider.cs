/*
 * Contract for the admin menu table: one call returns a filtered, ordered AdminBetaObjectTable of
 * menu rows for a client, and the other applies the fields of an AdminBetaMenuTableFilter to a
 * given IFilterMenuDb and returns it.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Menu;
using EvroTec.Hurt.Model.Enums.JS;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaMenuProvider
{
    AdminBetaObjectTable<AdminBetaMenuTableModel> GetFilteredAndOrderedMenuAdminTable(
        AdminBetaMenuTableFilter tableFilterModel, IKlient client);

    IFilterMenuDb BuildMenuTableFilter(IFilterMenuDb filterAction, AdminBetaMenuTableFilter tableFilterModel);
}
