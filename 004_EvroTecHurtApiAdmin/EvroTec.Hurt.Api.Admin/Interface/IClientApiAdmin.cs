/*
 * Declares client administration without a customer base interface. It has id-only and full
 * ClientApi reads, list add and update, and delete by ids, plus reads that return PracownikSync
 * and SubAccountApi lists.
 */
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.SdkModel.Sync.Client;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IClientApiAdmin
    {
        List<long> GetIds();
        List<ClientApi> Get();
        void Add(List<ClientApi> clients);
        void Update(List<ClientApi> clients);
        List<PracownikSync> GetEmployees();
        void Delete(List<long> clientsIds);
        List<SubAccountApi> GetB2BSubAccounts();
    }
}
