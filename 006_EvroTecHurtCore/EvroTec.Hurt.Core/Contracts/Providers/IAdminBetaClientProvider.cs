using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.AdminBeta.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Logs;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Contracts.DTOs.UserActivity;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  /// <summary>
  /// The per-client read methods take a long id. Only the recent-orders method also needs the
  /// requesting IKlient, because its result depends on who asks.
  /// </summary>
  public interface IAdminBetaClientProvider
  {
    AdminBetaObjectTable<AdminBetaClientTableModel> GetFilteredAndOrderedClientAdminTable(AdminBetaClientTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Creates client with given data.
    /// </summary>
    /// <param name="clientDto"></param>
    /// <param name="currentClient"></param>
    void CreateClient(Klient clientDto, IKlient currentClient);

    /// <summary>
    /// Takes the concrete Klient. The bulk variant takes only a helper, so it selects the
    /// recipients itself.
    /// </summary>
    void SendWelcomeMailToSingleClient(Klient client);

    void SendWelcomeMailsToAllNewClients(IEvrotecHelper evrotecHelper);

    /// <summary>
    /// Gets 5 most recent orders for specified client by given id. If the client viewing the page is admin, orders will placed by him will be shown, otherwise only user (requesting) orders will be taken into account.
    /// </summary>
    /// <param name="client">Requesting client.</param>
    /// <param name="specifiedClientId">Specified client id.</param>
    OrderDto[] GetRecentOrdersForSpecifiedClient(IKlient client, long specifiedClientId);

    /// <summary>
    /// Gets 5 most recent logins for specified client by given id.
    /// </summary>
    /// <param name="clientId">Specific client id.</param>
    UserActivityDto[] GetRecentLoginsForSpecifiedClient(long clientId);

    /// <summary>
    /// Gets points count: Points introduced minus Points used.
    /// </summary>
    /// <param name="clientId"></param>
    decimal GetPointsCountForSpecifiedClient(long clientId);
  }
}
