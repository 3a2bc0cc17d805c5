/*
 * Declares read-only lookups of lightweight client records, returned as dictionaries keyed by long
 * id, as single records or as long id arrays. Several methods come in two forms: a plain form, and
 * a "WithValidator" form that also takes the requesting client.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Client
{
    public interface IClientLightProvider
    {
        Dictionary<long, ClientLightDto> GetAllClients();

        Dictionary<long, ClientLightDto> GetAllClientsWithValidator(ClientLightDto requestingClient);

        Dictionary<long, ClientLightDto> GetInactiveClients();

        Dictionary<long, ClientLightDto> GetActiveClients();

        /// <summary>
        /// Returns string-to-string pairs narrowed by a list of keys and a free-text value filter.
        /// The two employee dictionary methods below use the same filter shape.
        /// </summary>
        Dictionary<string, string> GetClientsDictionary(ClientLightDto requestingClient, List<string> keyFilter,
            string valueFilter);

        Dictionary<string, string> GetEmployeesDictionary(ClientLightDto requestingClient, List<string> keyFilter,
            string valueFilter);

        Dictionary<string, string> GetAllEmployeesDictionary(List<string> keyFilter, string valueFilter);


        ClientLightDto GetSingleClient(long id);

        ClientLightDto GetSingleClientWithValidator(long id, ClientLightDto requestingClient);

        long[] GetVisibleEmployeesAndClientsForEmployee(long employeeId);

        /// <summary>
        /// Pobiera pracowników i klientów, którzy są przypisani do przekazanego pracownika (ewentualnie mu w hierarchi nadrzędnej podlegają).
        /// </summary>
        long[] GetVisibleEmployeesAndClientsForEmployee(ClientLightDto clientLight);
        ClientLightDto GetSingleClientWithValidatorForAdmin(long id, ClientLightDto requestingClient);
    }
}
