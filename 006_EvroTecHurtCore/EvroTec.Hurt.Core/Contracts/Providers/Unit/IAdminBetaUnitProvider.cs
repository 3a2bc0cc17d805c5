/*
 * Declares admin-side unit operations: creating a unit and returning its long id, a filtered and
 * ordered table, and reading, updating and deleting a unit. The table and the last three of these
 * are each scoped by requesting client, site id and language id.
 */
using EvroTec.Hurt.Model.AdminBeta.Unit;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Unit
{
    public interface IAdminBetaUnitProvider
    {
        long CreateUnit(UnitDto unitDto);
        AdminBetaObjectTable<AdminBetaUnitTableModel> GetFilteredAndOrderedUnitAdminTable(AdminBetaUnitTableFilter tableFilterModel, ClientLightDto requestingClient, int languageId, int siteId);
        UnitDto GetSingle(long id, ClientLightDto requestingClient, int siteId, int languageId);
        void UpdateUnit(UnitDto unit, ClientLightDto requestingClient, int siteId, int languageId);
        void Delete(long id, ClientLightDto requestingClient, int siteId, int languageId);
    }
}
