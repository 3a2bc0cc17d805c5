/*
 * Extends the customer document service with calls that read and write documents on the
 * api3/document routes, using the executor inherited from the base class. Each method is a single
 * executor call. Reads return the response's Items. Writes send a list: POST for new records, PUT
 * for updates and DELETE for removal. POST calls pass a batch limit of 100 and DELETE calls a
 * limit of 1000, while PUT calls pass none. Relations use one route with three verbs, so the same
 * DocumentRelationApi shape is read, added and removed.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Document;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Enums;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class DocumentApiAdmin : DocumentApiCustomer, IDocumentApiAdmin
    {
        public DocumentApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        /// <summary>
        /// Sends four query parameters, with the excluded-status list passed as a single query
        /// value for the executor to encode. Both dates use a custom pattern that drops fractions
        /// of a second and carries no time zone or Kind. The server therefore gets only the
        /// DateTime's wall-clock value as stored.
        /// </summary>
        public List<long> PobierzIdDokumentow(RodzajDokumentuApi rodzajDokumentu, List<long> wykluczoneStatusyDokumentow, DateTime dodanyPo, DateTime stworzonyPo)
        {
            return _evrotecExecutor.Get<long>("api3/document/id",
                 ("documentKind", rodzajDokumentu, ParamType.QueryParam),
                 ("excludedDocumentsStatusesIds", wykluczoneStatusyDokumentow, ParamType.QueryParam),
                 ("addedLaterThan", dodanyPo.ToString("yyyy-MM-ddTHH:mm:ss"), ParamType.QueryParam),
                  ("createdLaterThan", stworzonyPo.ToString("yyyy-MM-ddTHH:mm:ss"), ParamType.QueryParam)
             ).Items;
        }

        /// <summary>
        /// The set has already removed duplicate ids. It is copied to a list because the executor's
        /// Delete takes a list, here with a batch limit of 1000.
        /// </summary>
        public void UsunDokumenty(HashSet<long> idDokumentowDoUsuniecia)
        {
            _evrotecExecutor.Delete<long>("api3/document",
                idDokumentowDoUsuniecia.ToList(), 1000
            );
        }

        public List<DocumentHashApi> PobierzHasheDokumentow()
        {
            return _evrotecExecutor.Get<DocumentHashApi>("api3/document/hashes").Items;
        }

        /// <summary>
        /// ToList sends a copy of the caller's list, not the list itself.
        /// </summary>
        public void AktualizujParametryDokumentow(List<DocumentParameterApi> parametryDokumentu)
        {
            _evrotecExecutor.Post<DocumentParameterApi>("api3/document/params",
                parametryDokumentu.ToList(),
                maxBatchSize: 100
            );
        }

        public List<DocumentRelationApi> PobierzDokumentyPowiazane()
        {
            return _evrotecExecutor.Get<DocumentRelationApi>("api3/document/relation").Items;
        }

        public void AktualizujDokumentyPowiazane(List<DocumentRelationApi> powiazaniaDokumentowDoDodania)
        {
            _evrotecExecutor.Post("api3/document/relation", powiazaniaDokumentowDoDodania, maxBatchSize: 100);
        }

        public void UsunDokumentyPowiazane(List<DocumentRelationApi> powiazaniaDokumentowDoUsuniecia)
        {
            _evrotecExecutor.Delete("api3/document/relation", powiazaniaDokumentowDoUsuniecia, maxBatchSize: 1000);
        }

        /// <summary>
        /// Unlike the POST calls, this PUT passes no batch limit to the executor.
        /// </summary>
        public void AktualizujTypDokumentu(List<DocumentVsTypeApi> typyDokumentowDoAktualizacji)
        {
            _evrotecExecutor.Put("api3/document/type", typyDokumentowDoAktualizacji);
        }

        /// <summary>
        /// Orders, offers and invoices follow one pattern: POST with limit 100 to add, and PUT on
        /// the same route with no limit to update.
        /// </summary>
        public void WyslijZamowieniaDoDodania(List<OrderApi> zamowienia)
        {
            _evrotecExecutor.Post("api3/document/order", zamowienia, maxBatchSize: 100);
        }
        
        public void WyslijZamowieniaDoAktualizacji(List<OrderApi> zamowienia)
        {
            _evrotecExecutor.Put("api3/document/order", zamowienia);
        }
        public void WyslijOfertyDoDodania(List<OfferApi> oferty)
        {
            _evrotecExecutor.Post("api3/document/offer", oferty, maxBatchSize: 100);
        }

        public void WyslijOfertyDoAktualizacji(List<OfferApi> oferty)
        {
            _evrotecExecutor.Put("api3/document/offer", oferty);
        }

        public void WyslijFakturyDoDodania(List<InvoiceApi> faktury)
        {
            _evrotecExecutor.Post("api3/document/invoice", faktury, maxBatchSize: 100);
        }

        public void WyslijFakturyDoAktualizacji(List<InvoiceApi> faktury)
        {
            _evrotecExecutor.Put("api3/document/invoice", faktury);
        }
    }
}
