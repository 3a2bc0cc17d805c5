/*
 * Lets an admin check whether client registrations await sync, fetch the pending ones and write
 * back one registration at a time over the api3/clientRegistration/sync routes.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ClientRegistrationApiAdmin : ClientRegistrationApiCustomer, IClientRegistrationApiAdmin
    {
        public ClientRegistrationApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }

        public bool CheckForNewRegistrationsToSync()
        {
            // The check endpoint is read as raw text rather than as a typed list.
            var str= _evrotecExecutor.GetSerializedData("api3/clientRegistration/sync/check");
            
            // TryParse accepts true or false in any letter case, ignoring surrounding whitespace;
            // any other text or null leaves outBool false, so a malformed response reads as no new
            // registrations.
            bool.TryParse(str, out var outBool);

            return outBool;
        }

        public List<ClientRegistrationApi> GetPendingClientRegistrations()
        {
            return _evrotecExecutor.Get<ClientRegistrationApi>("api3/clientRegistration/sync").Items;
        }

        public void UpdateClientRegistrations(ClientRegistrationApi clientRegistrationApi)
        {
            // A single object is sent rather than a list, unlike the bulk updates elsewhere.
            _evrotecExecutor.Put<ClientRegistrationApi>("api3/clientRegistration/sync", clientRegistrationApi);
        }

    }
}
