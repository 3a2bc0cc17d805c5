/*
 * Declares the contract for building a filtered and ordered admin table of client default profiles
 * for the requesting client.
 */
using EvroTec.Hurt.Model.AdminBeta.ClientProfile;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.ClientProfile
{
    public interface IAdminBetaClientDefaultProfileProvider
    {
        AdminBetaObjectTable<AdminBetaClientDefaultProfileTableModel> GetFilteredAndOrderedClientDefaultProfileAdminTable(
            AdminBetaClientDefaultProfileTableFilter tableFilterModel, ClientLightDto requestingClient);
    }
}
