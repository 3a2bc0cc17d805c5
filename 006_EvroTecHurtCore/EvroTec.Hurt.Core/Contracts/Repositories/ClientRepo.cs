/*
 * Declares the repository contract for Klient records. It adds, updates, patches, deactivates and
 * deletes clients, and looks them up by API key, id, login, or login and password. It checks
 * whether a login, email or nip is free, and changes a password, gid or API key along with a
 * change date. It also keeps each client's favourite and awaited product lists. Several queries
 * take an Action on IFilterClientDb so the caller composes the filter, and the admin table reads
 * return their total row count through an out parameter.
 */
using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions;
using EvroTec.Hurt.Model.AdminBeta.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IClientRepo
    {
        void Add(Klient client);

        void DeactivateClients(long[] clientsIds);

        /// <summary>
        /// Get has four overloads. The two string overloads differ only in how many arguments they
        /// take, so Get(login) and Get(login, password) are chosen by argument count.
        /// </summary>
        Klient Get(Guid apiKey);

        Klient Get(long id);

        Klient Get(string login);

        Klient Get(string login, string password);

        long GetMinClientId();

        Klient GetClientToUnlock(string gid, string gidIp);

        /// <summary>
        /// Takes an array of account ids, sets of logins and emails, one clientId and an active
        /// flag, and returns a single Klient.
        /// </summary>
        Klient GetClientToUpdate(long[] accountIds, HashSet<string> logins, HashSet<string> emails, long clientId, bool active);

        Dictionary<long, List<long>> GetMasterAndSlavesClientsIds();

        bool CheckIfExists(string login);

        /// <summary>
        /// Returns a nullable long rather than a bool, unlike CheckIfExists and
        /// CheckIfNipIsAvailable, so the caller gets a value or null instead of a plain yes or no.
        /// </summary>
        long? CheckIfEmailIsAvailable(string email);

        void ChangePassword(long clientId, string password, DateTime passwordChangeDate);

        void ChangeGid(long clientId, Guid clientGid, DateTime gidChangeDate);

        bool CheckIfNipIsAvailable(string nip);

        List<Klient> GetClients(Action<IFilterClientDb> filterQuery, ClientRepoIncludeOptions clientRepoIncludeOptions);

        void SetClientApiKey(long clientId, Guid apiKey, DateTime apiKeyChangeDate);

        Guid? GetClientApiKey(long clientId);

        /// <summary>
        /// Takes, for each client id, a map from ClientPatchAttribute to an object value. Several
        /// attributes of several clients can be set in one call, but the value types are not
        /// checked at compile time.
        /// </summary>
        void PatchClients(Dictionary<long, Dictionary<ClientPatchAttribute, object>> clientsPatch);

        /// <summary>
        /// Uses the same filter type as GetClients but returns only ids. The query text comes back
        /// through explainedQuery.
        /// </summary>
        long[] GetClientsIds(Action<IFilterClientDb> filterQuery, out string explainedQuery);

        void Update(List<Klient> clients);

        void UpdateIdInfoODostepnosci(long clientId, HashSet<long> productsId);

        void SetDefaultLanguageForClientsBeforeRemovingLanguage(int removedLanguageId, int baseLanguageId);

        AdminBetaClientTableModel[] GetFilteredAndOrderedClientAdminTable(Action<IFilterClientDb> filterAction, AdminBetaObjectTable<AdminBetaClientTableModel> tableModel, AdminBetaClientTableFilter tableFilterModel, out int allRowsCount);

        void AddProductToFavourite(long clientId, long productId);

        void RemoveProductFromFavourites(long clientId, long productId);

        /// <summary>
        /// Both grouping reads return, per client id, a HashSet of product ids, so a product never
        /// repeats within one client's set.
        /// </summary>
        Dictionary<long, HashSet<long>> GetAllFavouritesGroupByClient();

        Dictionary<long, HashSet<long>> GetAllAwaitedGroupByClient();

        HashSet<long> GetFavouritesProductIdsForClient(long clientId);

        AdminBetaEmployeeTableModel[] GetFilteredAndOrderedEmployeeAdminTable(Action<IFilterClientDb> filterAction, AdminBetaObjectTable<AdminBetaEmployeeTableModel> tableModel, AdminBetaEmployeeTableFilter tableFilterModel, out int allRowsCount);

        void Delete(long clientId);

        void RemoveProductFromAwaited(long clientId, long productId);

        void AddProductToAwaited(long clientId, long productId);

        HashSet<long> GetAllAwaitedProductForClient(long clientId);

        /// <summary>
        /// Batch form of RemoveProductFromAwaited: it takes an array of product ids for one client.
        /// </summary>
        void RemoveProductsFromAwaited(long clientId, long[] toArray);
    }
}
