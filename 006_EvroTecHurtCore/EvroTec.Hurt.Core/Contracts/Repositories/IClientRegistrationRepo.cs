/*
 * Declares client-registration storage: an admin table query with a filter callback and a row
 * count, and get and delete by int id. It has separate updates for admin, sync and attachments,
 * lists pending registrations, creates registrations, and checks for existing registrations by
 * email, by tax number, and for new registrations waiting to sync.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.ClientRegistration;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IClientRegistrationRepo
    {
        /// <summary>
        /// allRowsCount is returned through an out parameter alongside the row array.
        /// </summary>
        AdminBetaClientRegistrationTableModel[] GetFilteredAndOrderedClientRegistrationAdminTable(Action<IFilterClientRegistrationDb> filterAction, AdminBetaObjectTable<AdminBetaClientRegistrationTableModel> tableModel, AdminBetaClientRegistrationTableFilter tableFilterModel, out int allRowsCount);
        ClientRegistrationDto GetClientRegistration(int id);
        void DeleteClientRegistration(int id);
        void UpdateClientRegistrationFromAdminBeta(ClientRegistrationDto clientRegistrationDto);
        ClientRegistrationDto[] GetPendingClientRegistrations();
        void UpdateClientRegistrationFromSync(ClientRegistrationDto clientRegistrationDto);
        void CreateClientRegistration(ClientRegistrationDto clientRegistrationDto);
        void UpdateClientRegistrationAttachments(ClientRegistrationDto clientRegistrationDto);
        bool DoesClientRegistrationWithEmailExist(string email);
        bool DoesClientRegistrationWithTaxNumberExist(string taxNumber);
        bool DoesNewRegistrationsToSyncExists();
    }
}
