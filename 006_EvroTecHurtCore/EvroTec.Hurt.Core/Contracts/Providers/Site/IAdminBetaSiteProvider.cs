/*
 * Declares the admin site table: sites filtered and ordered by AdminBetaSiteTableFilter for the
 * requesting client, wrapped in AdminBetaObjectTable.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Site
{
    using EvroTec.Hurt.Model.AdminBeta.Site;
    using EvroTec.Hurt.Model.Interfaces;
    using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

    public interface IAdminBetaSiteProvider
    {
        AdminBetaObjectTable<AdminBetaSiteTableModel> GetFilteredAndOrderedSiteAdminTable(AdminBetaSiteTableFilter tableFilterModel, IKlient client);
    }
}
