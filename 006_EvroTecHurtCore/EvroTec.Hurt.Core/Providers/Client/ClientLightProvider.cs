/*
 * Reads the Klient table into lightweight DTOs keyed by Id, using one raw SQL query mapped by
 * OrmLite. The query applies no filter for activity, role or visibility, so clients and employees
 * come back together. Every other lookup in the interface throws NotSupportedException.
 */
using EvroTec.Hurt.Core.Contracts.Providers.Client;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using ServiceStack.OrmLite;
using System.Collections.Generic;
using System.Linq;
using System;

namespace EvroTec.Hurt.Core.Providers.Client
{
    /// <summary>
    /// Klienci w postaci skróconej (tabela Klient).
    /// </summary>
    public class ClientLightProvider : IClientLightProvider
    {
        /// <summary>
        /// Data access whose OrmLite connection runs the query.
        /// </summary>
        private readonly IDaneDostep daneDostep;

        public ClientLightProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Wszyscy klienci i pracownicy po Id. </summary>
        public Dictionary<long, ClientLightDto> GetAllClients()
        {
            // The alias Nazwa AS Name lets OrmLite fill ClientLightDto.Name by property name,
            // while Id and Email match directly. The query runs again on each call and nothing is
            // cached. An empty table gives an empty dictionary, and ToDictionary throws
            // ArgumentException if two rows share an Id.
            return daneDostep.DbORM.SqlList<ClientLightDto>("SELECT Id, Nazwa AS Name, Email FROM Klient").ToDictionary(x => x.Id);
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// The remaining lookups, including the single-client and validator variants, throw
        /// NotSupportedException.
        /// </summary>
        Dictionary<long, ClientLightDto> IClientLightProvider.GetAllClientsWithValidator(ClientLightDto requestingClient) => throw new NotSupportedException();
        Dictionary<long, ClientLightDto> IClientLightProvider.GetInactiveClients() => throw new NotSupportedException();
        Dictionary<long, ClientLightDto> IClientLightProvider.GetActiveClients() => throw new NotSupportedException();
        Dictionary<string, string> IClientLightProvider.GetClientsDictionary(ClientLightDto requestingClient, List<string> keyFilter, string valueFilter) => throw new NotSupportedException();
        Dictionary<string, string> IClientLightProvider.GetEmployeesDictionary(ClientLightDto requestingClient, List<string> keyFilter, string valueFilter) => throw new NotSupportedException();
        Dictionary<string, string> IClientLightProvider.GetAllEmployeesDictionary(List<string> keyFilter, string valueFilter) => throw new NotSupportedException();
        ClientLightDto IClientLightProvider.GetSingleClient(long id) => throw new NotSupportedException();
        ClientLightDto IClientLightProvider.GetSingleClientWithValidator(long id, ClientLightDto requestingClient) => throw new NotSupportedException();
        long[] IClientLightProvider.GetVisibleEmployeesAndClientsForEmployee(long employeeId) => throw new NotSupportedException();
        long[] IClientLightProvider.GetVisibleEmployeesAndClientsForEmployee(ClientLightDto clientLight) => throw new NotSupportedException();
        ClientLightDto IClientLightProvider.GetSingleClientWithValidatorForAdmin(long id, ClientLightDto requestingClient) => throw new NotSupportedException();

        #endregion
    }
}
