/*
 * Declares admin-panel work on client registrations. It builds a filtered, ordered table for one
 * language id and returns two string dictionaries, one of export statuses and one of form control
 * fields, both with friendly names and narrowed by key list and value filter. It also updates a
 * registration by int id.
 */
using EvroTec.Hurt.Model.AdminBeta.ClientRegistration;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.ClientRegistration
{
    public interface IAdminBetaClientRegistrationProvider
    {
        AdminBetaObjectTable<AdminBetaClientRegistrationTableModel> GetFilteredAndOrderedClientRegistrationAdminTable(
            AdminBetaClientRegistrationTableFilter tableFilterModel,
            ClientLightDto requestingClient, int languageId);

        Dictionary<string, string> GetClientRegistrationExportStatusesWithFriendlyNameApiDictionary(
            int languageId, List<string> keyFilter, string valueFilter);

        /// <summary>
        /// The int id is passed separately from the registration DTO.
        /// </summary>
        void UpdateClientRegistration(int id, ClientRegistrationDto clientRegistrationDto);

        Dictionary<string, string> GetClientRegistrationFormControlFieldsWithFriendlyNameApiDictionary(int languageId, List<string> keyFilter, string valueFilter);
    }
}
