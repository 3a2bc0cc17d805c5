/*
 * Declares one query that builds a filtered, ordered admin table of client profile rows from a
 * table filter model and the requesting client.
 */
using EvroTec.Hurt.Model.AdminBeta.ClientProfile;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.ClientProfile
{
    public interface IAdminBetaClientProfileProvider
    {
        AdminBetaObjectTable<AdminBetaClientProfileTableModel> GetFilteredAndOrderedClientProfileAdminTable(
        AdminBetaClientProfileTableFilter tableFilterModel,
        ClientLightDto requestingClient);
    }
}
