/*
 * Declares the rules layer for subaccounts. It has a guard that the requester administers
 * subaccounts, datatable rows for subaccount clients and groups, and validation before put, delete
 * or deactivate for clients, groups, acceptance templates, limit templates and cost centers. It
 * also looks up the acceptance or limit template for a subaccount. Most members take a requesting
 * client and a language id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Subaccount;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.SubAccount
{
    public interface ISubaccountProvider
    {
        void EnsureRequestingClientIsSubaccountAdministrator(ClientDto requestingClient, int languageId);
        SubaccountClientDatatableDto[] GetSubaccountClientForDatatable(ClientLightDto requestingClient, int languageId);
        void ValidateSubaccountClientBeforePut(ClientDto subaccountClientDto, ClientDto requestingClient, int languageId);
        void ValidateSubaccountClientBeforeDelete(long subaccountClientId, ClientLightDto requestingClient, int languageId);
        SubaccountGroupDatatableDto[] GetSubaccountGroupForDatatable(ClientLightDto requestingClient, int languageId);
        void ValidateSubaccountGroupBeforePut(SubaccountGroupDto subaccountGroupDto, ClientLightDto requestingClient, int languageId);
        void ValidateSubaccountGroupBeforeDelete(int id, ClientDto requestingClient, int languageId);
        /// <summary>
        /// The caller supplies hasExceededLimit; this lookup takes no requesting client and no
        /// language id.
        /// </summary>
        AcceptanceTemplateDto GetAcceptanceTemplateForSubaccount(ClientDto subaccountClientDto, bool hasExceededLimit);
        AcceptanceTemplateLevelPreviewDto[] GetAcceptanceTemplateLevelsForPreview(int acceptanceTemplateId, ClientDto requestingClient, int languageId);
        ClientDto[] GetSubaccountClientsForAcceptanceTemplateLevels(ClientDto requestingClient, int languageId);
        void ValidateAcceptanceTemplateBeforePut(AcceptanceTemplatePutDto acceptanceTemplatePut, ClientDto requestingClient, int languageId);
        void ValidateAcceptanceTemplateBeforeDelete(int id, ClientDto requestingClient, int languageId);
        LimitTemplateDto GetLimitTemplateForSubaccount(ClientDto subaccountClientDto);
        void ValidateLimitTemplateBeforeDelete(int id, ClientDto requestingClient, int languageId);
        /// <summary>
        /// Returns strings keyed by int id, and takes no language id.
        /// </summary>
        Dictionary<int, string> GetCostCentersDictionaryForSubaccountClient(ClientDto requestingClient);
        void ValidateCostCenterBeforeDelete(int id, ClientDto requestingClient, int languageId);
        /// <summary>
        /// Takes the subaccount client itself rather than a requesting client.
        /// </summary>
        void ValidateSubaccountClientBeforeDeactivate(ClientDto subaccountClient, int languageId);
    }
}
