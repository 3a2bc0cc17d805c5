/*
 * Gathers the criteria used to narrow document queries: ids, clients, dates, statuses, types,
 * payment state, text fields, values, waybills and downloads. Every method returns
 * IFilterDocumentDb, so a caller builds one query by chaining calls on the same object. Many
 * criteria come in two forms, an exact value (DateTime, single id) and a wider one (date-range
 * string, list or array of ids, value with ComparerEnum), and callers choose the form that fits
 * their input.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDocumentDb
    {
        /// <summary>
        /// params lets callers pass any number of ids, including none; ByIds and ByClientsIds take
        /// a List&lt;long&gt; instead.
        /// </summary>
        IFilterDocumentDb ByB2BIds(params long[] ids);
        IFilterDocumentDb ByClientsIds(List<long> ids);
        IFilterDocumentDb ById(long documentId);
        IFilterDocumentDb ByIds(List<long> ids);
        IFilterDocumentDb ByStatusesIds(List<long> ids);
        /// <summary>
        /// Pairs a flag with a delegate that yields the same filter type; when and whether the
        /// delegate runs is set by the implementation.
        /// </summary>
        IFilterDocumentDb Condition(bool onlyWithVisibleStatus, Func<IFilterDocumentDb> func);
        /// <summary>
        /// From and To take nullable dates, so callers may pass null.
        /// </summary>
        IFilterDocumentDb From(DateTime? dataFrom);
        IFilterDocumentDb FromId(long documentId);
        /// <summary>
        /// The parameter is named faktura, but its type is RodzajDokumentu, so any document type
        /// can be passed.
        /// </summary>
        IFilterDocumentDb IsType(RodzajDokumentu faktura);
        /// <summary>
        /// params accepts several document types at once, unlike IsType.
        /// </summary>
        IFilterDocumentDb ContainsTypes(params RodzajDokumentu[] documentTypes);
        IFilterDocumentDb OnlyNotPaid();
        IFilterDocumentDb OnlyRealized();
        IFilterDocumentDb OnlyUnrealized();
        IFilterDocumentDb OnlyWithVisibleStatus();
        IFilterDocumentDb OnlyWithOnlinePaymentStatus();
        IFilterDocumentDb To(DateTime? to);
        /// <summary>
        /// Phrase search is tied to one document type, passed alongside the phrase.
        /// </summary>
        IFilterDocumentDb WithPhrase(string searchedPhrase, RodzajDokumentu documentType);
        IFilterDocumentDb ByPayer(long clientId);
        IFilterDocumentDb ByReceiver(long receiverId);
        IFilterDocumentDb ByStatus(long status);
        IFilterDocumentDb ByName(string documetnName);
        /// <summary>
        /// ByCreatedDate, ByAddedDate and BySentDate take one DateTime; ByCreatedDateRange,
        /// ByAddedDateRange and BySentDateRange further down take a range string.
        /// </summary>
        IFilterDocumentDb ByCreatedDate(DateTime documentCreatedDate);
        IFilterDocumentDb ByAddedDate(DateTime documentAddedDate);
        IFilterDocumentDb BySentDate(DateTime documentSentDate);
        IFilterDocumentDb ByPaid(bool paid);
        IFilterDocumentDb ByHasPdf(bool hasPdf);
        IFilterDocumentDb ByNotes(string remarks);
        IFilterDocumentDb ByPaymentName(string paymentName);
        IFilterDocumentDb ByReservedStatus(bool reserved);
        IFilterDocumentDb ByForeignNumber(string foreignNumber);
        IFilterDocumentDb BySubaccount(long subaccountPlacingTheOrder);
        IFilterDocumentDb ByCustomOrderName(string customOrderName);
        IFilterDocumentDb ByOfferColor(string offerColor);
        IFilterDocumentDb ByCorrectiveInfo(bool correctiveDocument);
        IFilterDocumentDb ByRealisationDate(DateTime realisationDate);
        /// <summary>
        /// The currency id is nullable, so null can be passed.
        /// </summary>
        IFilterDocumentDb ByCurrency(long? currencyId);
        IFilterDocumentDb ByRelatedOrderName(string relatedOrderName);
        IFilterDocumentDb ByDownloadedDocument(bool documentDownloaded);
        IFilterDocumentDb ByNames(List<string> documetnNames);
        /// <summary>
        /// The comparer sets how the stored amount relates to valueToPay; ByPaymentDate,
        /// ByGrossValue and ByNettoValue use the same value-plus-comparer pattern.
        /// </summary>
        IFilterDocumentDb ByValueToPay(decimal valueToPay, ComparerEnum comparerEnum);
        IFilterDocumentDb ByPaymentDate(DateTime? date, ComparerEnum comparerEnum);
        /// <summary>
        /// A key string is combined with any number of document types via params.
        /// </summary>
        IFilterDocumentDb ByKey(string key, params RodzajDokumentu[] documentTypes);
        IFilterDocumentDb ForInvoicePaymentMode();
        IFilterDocumentDb ByGrossValue(decimal grossValue, ComparerEnum comparer);
        IFilterDocumentDb ByNettoValue(decimal nettoValue, ComparerEnum comparer);
        IFilterDocumentDb ByCreatedDateRange(string dateRange);
        IFilterDocumentDb ByAddedDateRange(string dateRange);
        IFilterDocumentDb BySentDateRange(string dateRange);

        /// <summary>
        /// Five numbered text fields each get their own method, taking one string.
        /// </summary>
        IFilterDocumentDb ByTextField1(string text);
        IFilterDocumentDb ByTextField2(string text);
        IFilterDocumentDb ByTextField3(string text);
        IFilterDocumentDb ByTextField4(string text);
        IFilterDocumentDb ByTextField5(string text);
        /// <summary>
        /// Takes two separate id arrays, one named for ERP ids and one for B2B ids.
        /// </summary>
        IFilterDocumentDb ByB2BOrErpId(long[] erpDocumentIds, long[] b2bDocumentIds);
        IFilterDocumentDb ByDocumentIdFromDocumentConnector(long documentId);
        IFilterDocumentDb ByHasWaybills(bool hasWaybills);
        IFilterDocumentDb ByWaybillLetter(string waybillLetter);
        /// <summary>
        /// The formats array is not params, so callers must build an array.
        /// </summary>
        IFilterDocumentDb ByDownloadedDocumentInFormats(string[] exportFormats);
    }
}
