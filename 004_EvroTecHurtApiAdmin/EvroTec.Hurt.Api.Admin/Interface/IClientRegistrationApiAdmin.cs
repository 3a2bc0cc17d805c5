/*
 * Declares registration handling: a read of pending ClientRegistrationApi records, an update that
 * takes one record per call, and a boolean check for registrations to sync.
 */
using EvroTec.Hurt.Api.SdkModel.Client;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IClientRegistrationApiAdmin
    {
        List<ClientRegistrationApi> GetPendingClientRegistrations();
        void UpdateClientRegistrations(ClientRegistrationApi clientRegistrationApi);
        bool CheckForNewRegistrationsToSync();
    }
}
