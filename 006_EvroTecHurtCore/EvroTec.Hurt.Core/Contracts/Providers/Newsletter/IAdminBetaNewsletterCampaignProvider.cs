/*
 * Declares one query that builds a filtered, ordered admin table of newsletter campaign rows from
 * a table filter model and the requesting client.
 */
using EvroTec.Hurt.Model.AdminBeta.Newsletter;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Newsletter;

public interface IAdminBetaNewsletterCampaignProvider
{
    AdminBetaObjectTable<AdminBetaNewsletterCampaignTableModel> GetFilteredAndOrderedNewsletterCampaignAdminTable(
        AdminBetaNewsletterCampaignTableFilter tableFilterModel,
        ClientLightDto requestingClient);
}
