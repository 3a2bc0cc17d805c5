/*
 * Contract for the admin visibility table: the query returns filtered, ordered
 * AdminBetaVisibilityTableModel rows for a client, and the builder applies its filter model to an
 * IFilterClientCategoriesInVisibilitiesDb.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Visibility;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaVisibilityProvider
{
    AdminBetaObjectTable<AdminBetaVisibilityTableModel> GetFilteredAndOrderedVisibilityAdminTable(
        AdminBetaVisibilityTableFilter tableFilterModel, IKlient client);

    IFilterClientCategoriesInVisibilitiesDb BuildVisibilityTableFilter(IFilterClientCategoriesInVisibilitiesDb filterAction,
        AdminBetaVisibilityTableFilter tableFilterModel);
}
