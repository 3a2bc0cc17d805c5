/*
 * Declares the document-facing contract. It covers reading documents as DTOs, checking their
 * expiry, delay and PDF file, and attaching related data (waybills, currency, statuses, related
 * documents, client products, unit names) to a DocumentDto. Most read methods take a callback that
 * receives a Filters.IFilterDocumentDb for the caller to set criteria on, plus a params list of
 * DocumentInludes. Methods with an IKlient parameter receive the caller's client, while the
 * WithoutClientValidator variants take none. The Set... methods return void and receive the
 * DocumentDto they are named for, several with lookup dictionaries keyed by long ids.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Document;

using System;
using System.Collections.Generic;
using Hurt.Model.Contracts;
using Hurt.Model.Contracts.DTOs;
using Hurt.Model.Contracts.DTOs.Document;
using Hurt.Model.Contracts.DTOs.Order;
using Hurt.Model.Interfaces;

public interface IDocumentProvider
{
    DocumentExportFormatData GenerateDocumentExportFormatData(DocumentDto document);
    Dictionary<string, string> GetDocumentItemsDictionary(long documentId, IKlient client, bool includeService);
    DocumentDto GetDocumentWithoutClientValidator(Action<Filters.IFilterDocumentDb> filters, params Hurt.Model.Enums.EFIncludeOptions.DocumentInludes[] includes);
    List<DocumentDto> GetDocuments(Action<Filters.IFilterDocumentDb> filters, IKlient client, params Hurt.Model.Enums.EFIncludeOptions.DocumentInludes[] includes);
    /// <summary>
    /// Overload that lists by RodzajDokumentu with every later argument optional. sortFields holds
    /// (fieldName, desc) pairs, and from/to give an optional date range. documentShowMode defaults
    /// to NiePokazuj, onlyWithVisibleStatus to true and onlyUnrealized to false. Because includes
    /// is a params array placed after optional parameters, a caller who wants includes without
    /// supplying every optional argument has to name it and pass an array.
    /// </summary>
    List<DocumentDto> GetDocuments(IKlient client,
        Hurt.Model.Enums.RodzajDokumentu documentType,
        List<(string fieldName, bool desc)> sortFields = null,
        DateTime? from = null,
        DateTime? to = null,
        string searchedPhrase = null,
        Hurt.Model.Enums.TrybyPokazywaniaDokumentow documentShowMode = Hurt.Model.Enums.TrybyPokazywaniaDokumentow.NiePokazuj,
        bool onlyWithVisibleStatus = true,
        bool onlyUnrealized = false,
        params Hurt.Model.Enums.EFIncludeOptions.DocumentInludes[] includes);
    List<DocumentDto> GetDocumentsWithoutClientValidator(Action<Filters.IFilterDocumentDb> filters, params Hurt.Model.Enums.EFIncludeOptions.DocumentInludes[] includes);
    List<DocumentDto> GetDocumentsByIds(IKlient client, List<long> documentIds, List<(string fieldName, bool desc)> sortFields, params Hurt.Model.Enums.EFIncludeOptions.DocumentInludes[] includes);
    DocumentSummary GetClientInvoicesSummary(IKlient client);

    DocumentDto GetDocument(Action<Filters.IFilterDocumentDb> filters, IKlient client, params Hurt.Model.Enums.EFIncludeOptions.DocumentInludes[] includes);
    bool DocumentExpired(DocumentDto document);
    
    int? DaysOfDelay(DocumentDto document);

    /// <summary>
    /// The out path is assigned on every normal return, as C# requires, whatever the bool result.
    /// pdfGuid is nullable, so a null can be passed.
    /// </summary>
    bool CheckIfPdfExits(Guid? pdfGuid, out string pathToFile);
    bool CheckIfAnyDocumentExists(Action<Filters.IFilterDocumentDb> filters, IKlient client, params Hurt.Model.Enums.EFIncludeOptions.DocumentInludes[] includes);

    /// <summary>
    /// lastDays, types and statuses all default to null, and types and statuses are single strings
    /// rather than lists.
    /// </summary>
    Dictionary<string, string> GetDocumentsDictionary(IKlient client, List<string> keyFilter, string valueFilter, int? lastDays = null, string types = null, string statuses = null);

    HashSet<long> GetClientIdsFromDocumentsBaseOnFilter(Action<Filters.IFilterDocumentDb> filters);
    bool DoesClientHasAuthorityToGetDocuments(IKlient client, Hurt.Model.Enums.RodzajDokumentu documentType);
    OrderDto GetOrderByIdOrDocumentId(long id, IKlient client);
    void SetDocumentRelatedDocument(DocumentDto document);
    void SetLastVisibleDocumentStatusForDocument(DocumentDto document, Dictionary<long, DocumentStatusDto> statusIdsVsCurrentStatuses, Dictionary<long, DocumentStatusDto> documentIdsVsLastVisibleStatuses);
    void SetWaybillsForDocument(DocumentDto document, Dictionary<long, WaybillDto[]> documentIdsVsWaybills = null);
    void SetCurrencyForDocument(DocumentDto document, Dictionary<long, CurrencyDto> currencyIdsVsCurrencies);
    /// <summary>
    /// Returns a callback of the same type that GetDocument and the other filter-taking methods
    /// accept, so an id can be turned into a filter and passed straight to them.
    /// </summary>
    Action<Filters.IFilterDocumentDb> GetDocumentFilterById(long documentId);
    void SetClientProductsForDocumentItemProducts(DocumentDto document, ModelBLL.Interfejsy.IEvrotecHelper evrotecHelper);
    void SetCurrentStatusForRelatedDocuments(DocumentDto document, IKlient client, int languageId);
    void SetUnitNameForDocumentItems(DocumentDto document, ModelBLL.Interfejsy.IEvrotecHelper evrotecHelper);
    Hurt.Model.Contracts.DTOs.Document.DocumentPrint.DocumentPrintModel GetDocumentForPrint(long documentId, ModelBLL.Interfejsy.IEvrotecHelper evrotecHelper);
    void SetRealtedDocumentsForDocument(DocumentDto document, DocumentDto[] relatedDocuments);
    void CreateWaybillsAndTriggerEvent(WaybillDto[] waybills);
}
