/*
 * Declares a single query: a filtered and ordered admin table of synchronization tasks for a
 * requesting client and language, wrapped in AdminBetaObjectTable.
 */
using EvroTec.Hurt.Model.AdminBeta.SynchronizationTask;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.SynchronizationTask
{
    public interface IAdminBetaSynchronizationTaskProvider
    {
        AdminBetaObjectTable<AdminBetaSynchronizationTaskTableModel> GetFilteredAndOrderedSynchronizationTaskAdminTable(AdminBetaSynchronizationTaskTableFilter filterModel, ClientLightDto requestingClient, int languageId);
    }
}
