/*
 * Declares the contract for document statuses: lookups by id, id range or category, client-visible
 * subsets, create, update and remove, and string dictionaries for API use. Most reads take a
 * languageId, but GetStatusesByIdsBetween and RemoveStatusesByIds do not.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Document;

using System.Collections.Generic;
using Hurt.Model.Contracts.DTOs.Document;
using Hurt.Model.Interfaces;

public interface IDocumentStatusProvider
{
    /// <summary>
    /// The three dictionary methods share the same keyFilter list and single valueFilter string and
    /// differ in what the map is keyed by.
    /// </summary>
    Dictionary<string, string> GetAllStatusesIdVsNameApiDictionary(List<string> keyFilter, string valueFilter, int languageId);
    Dictionary<string, string> GetAllStatusesSymbolVsNameApiDictionary(List<string> keyFilter, string valueFilter, int languageId);
    Dictionary<string, string> GetDocumentStatusSyncFieldsPropertiesDictionary(List<string> keyFilter, string valueFilter, int languageId);

    DocumentStatusDto[] GetAllStatuses(int languageId);
    DocumentStatusDto[] GetAllStatusesVisibleForCurrentClient(int languageId, IKlient client);
    DocumentStatusDto[] GetStatusesByIds(int languageId, params long[] ids);
    DocumentStatusDto[] GetImportStatuses(int languageId);
    DocumentStatusDto[] GetFactoringStatuses(int languageId);
    DocumentStatusDto[] GetStatusesByIdsBetween(long minId, long maxId);
    DocumentStatusDto GetStatusById(long id, int languageId);
    DocumentStatusDto GetStatusVisibleForCurrentClient(long id, int languageId, IKlient client);
    DocumentStatusDto GetPaymentStatus(long id, int languageId);
    void CreateStatus(DocumentStatusDto status);
    void UpdateDocumentStatuses(DocumentStatusDto[] updatedStatuses, int languageId);
    void RemoveStatusesByIds(params long[] ids);

    /// <summary>
    /// Takes no arguments and returns nothing, so it works only with what the implementation holds.
    /// </summary>
    void InitDefaultDocumentStatuses();
}
