/*
 * Synchronizes clients over the api3/client/sync routes: full client lists, sub-accounts, bare ids
 * and employees are read from separate sub-routes, and add, update and delete send whole lists.
 * Every call goes through the executor inherited from the customer client service.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.SdkModel.Sync.Client;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Enums;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ClientApiAdmin : ClientApiCustomer, IClientApiAdmin
    {
        public ClientApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }
        
        public List<ClientApi> Get()
        {
            return _evrotecExecutor.Get<ClientApi>("api3/client/sync").Items;
        }


        public List<SubAccountApi> GetB2BSubAccounts()
        {
            return _evrotecExecutor.Get<SubAccountApi>("api3/client/sync/subaccount").Items;
        }
        
        public List<long> GetIds()
        {
            // Reads the id sub-route, so the result carries ids only, not ClientApi objects.
            return _evrotecExecutor.Get<long>("api3/client/sync/id").Items;
        }

        public List<PracownikSync> GetEmployees()
        {
            // Reuses the main sync route with onlyEmployees set to true as a query parameter, then
            // maps each returned ClientApi into a PracownikSync through its constructor; an empty
            // response gives an empty list.
            return _evrotecExecutor.Get<ClientApi>("api3/client/sync", ("onlyEmployees", true, ParamType.Query)).Items.Select(x=>new PracownikSync(x)).ToList();
        }

        public void Add(List<ClientApi> clients)
        {
            _evrotecExecutor.Post<ClientApi>("api3/client/sync", clients);
        }

        public void Update(List<ClientApi> clients)
        {
            _evrotecExecutor.Put<ClientApi>("api3/client/sync", clients);
        }

        public void Delete(List<long> clientsIds)
        {
            // Ids are sent as given, so duplicates are passed on, unlike the HashSet-based deletes
            // in other services.
            _evrotecExecutor.Delete<long>("api3/client/sync", clientsIds);
        }
    }
}
