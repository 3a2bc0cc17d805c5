/*
 * Contract for the admin region table: the query is bound to a countryId besides the filter model
 * and client, while the builder applies the filter model to an IFilterRegionDb without a country.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Region;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaRegionProvider
{
    IFilterRegionDb BuildRegionTableFilter(IFilterRegionDb filterAction, AdminBetaRegionTableFilter tableFilterModel);

    AdminBetaObjectTable<AdminBetaRegionTableModel> GetFilteredAndOrderedRegionAdminTable(
        AdminBetaRegionTableFilter tableFilterModel, IKlient client, long countryId);
}
