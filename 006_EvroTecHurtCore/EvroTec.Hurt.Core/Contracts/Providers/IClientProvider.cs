/*
 * Contract for client accounts: login checks and lookups by session, credentials, login or id,
 * password change and reset, administrator account generation, API keys, bulk patching and
 * deactivation, master/slave id mapping, and favourite and awaited products per client. Two client
 * shapes appear, Klient and ClientDto, the latter written with its full namespace.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Enums.JS;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IClientProvider
{
    void CheckIfClientCanLogIn(Klient clientToLogIn, string ipAddress);
    bool CheckIfPasswordChangeIsRequired(Klient client);
    long? CheckIfClientExists(string login);
    bool ChangePassword(IKlient client, string newPassword);
    void GenerateKeysForAdministrators();
    void GenerateSuperAdminAccount();
    void GenerateMissingLogins();
    /// <summary>
    /// The filter is passed as an Action on IFilterClientDb rather than as a filter object, so the
    /// caller configures it in place before the query runs.
    /// </summary>
    List<Klient> GetClients(Action<IFilterClientDb> filterQuery, ClientProviderIncludeOptions includeOptions);

    Klient GetClient(Guid sessionId, string ipAddress);
    Klient GetClient(string login, string password, string ipAddress);
    Klient GetClientByLogin(string login);

    Guid? GetClientApiKey(long clientId);

    void GenerateClientApiKey(IKlient client, bool sendMailNotification, string clientIp);
    string GetNewsletterResignKey(long clientId, string email);

    /// <summary>
    /// Outer key is a client id; each inner dictionary pairs a ClientPatchAttribute with a value
    /// typed as object, so one call can touch several fields on several clients.
    /// </summary>
    void PatchClients(Dictionary<long, Dictionary<ClientPatchAttribute, object>> clientsPatch);

    bool UnlockClientIPAddress(string gid, string ipKlienta);

    /// <summary>
    /// clientsOffers is a two-level dictionary keyed by long ids, while the result is a flat
    /// long-to-long map for the one client passed in.
    /// </summary>
    Dictionary<long, long> GetClientOffers(Klient client,
        Dictionary<long, Dictionary<long, long>> clientsOffers);

    bool DeactivateClients(IEnumerable<long> enumerable);

    /// <summary>
    /// Two overloads: this one takes an explicit newPublicPassword, the next only the client and
    /// the IP address.
    /// </summary>
    void ResetPassword(IKlient client, string newPublicPassword, string clientIp);
    void ResetPassword(IKlient client, string clientIp);
    Dictionary<long, List<long>> GetMastersVsSlavesIds();
    long? CheckIfEmailAddressIsAvailable(string email);
    Klient GetclientToUpdate(long[] accountsIds, HashSet<string> logins, HashSet<string> emails, long clientId,
        bool active);

    /// <summary>
    /// ExcludeFromCodeCoverage applies only to this overload, not to the ClientDto overload that
    /// follows.
    /// </summary>
    [ExcludeFromCodeCoverage]
    Klient GetClient(long id);
    EvroTec.Hurt.Model.Contracts.DTOs.ClientDto GetClient(long id, EvroTec.Hurt.Model.Contracts.DTOs.ClientDto requestingClient);
    EvroTec.Hurt.Model.Contracts.DTOs.ClientDto PobierzPracownika(long id);

    void AddProductToFavourite(long clientId, long productId);
    void RemoveProductFromFavorites(long clientId, long productId);
    /// <summary>
    /// Both maps hold a HashSet of product ids per key, so a product id cannot repeat within one
    /// entry.
    /// </summary>
    Dictionary<long, HashSet<long>> GetAllFavouritesGroupByClient();
    Dictionary<long, HashSet<long>> GetAllAwaitedGroupByClient();

    HashSet<long> GetAllAwaitedProductForClient(long clientId);
    HashSet<long> GetFavouritesProductIds(long clientId);
    void AddProductToAwaited(long clientId, long productId);
    void RemoveProductFromAwaited(long clientId, long productId);
}
