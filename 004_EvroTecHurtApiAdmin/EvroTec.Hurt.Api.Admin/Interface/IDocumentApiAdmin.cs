/*
 * Declares document administration with no customer base interface. It covers an id lookup
 * filtered by a RodzajDokumentuApi value, a list of long statuses and two dates, plus hash
 * retrieval and updates to parameters and types. It also manages relations through
 * DocumentRelationApi lists and has separate add and update sends for OrderApi, OfferApi and
 * InvoiceApi lists.
 */
using EvroTec.Hurt.Api.SdkModel.Document;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IDocumentApiAdmin
    {
        /// <summary>
        /// Returns only long ids, not document objects. Because DateTime is a struct, both date
        /// arguments always carry a value and cannot be null.
        /// </summary>
        List<long> PobierzIdDokumentow(RodzajDokumentuApi rodzajDokumentu, List<long> wykluczoneStatusyDokumentow, DateTime dodanyPo, DateTime stworzonyPo);
        void UsunDokumenty(HashSet<long> idDokumentowDoUsuniecia);
        List<DocumentHashApi> PobierzHasheDokumentow();
        void AktualizujParametryDokumentow(List<DocumentParameterApi> parametryDokumentu);
        List<DocumentRelationApi> PobierzDokumentyPowiazane();
        /// <summary>
        /// The add-or-update and remove members for relations take the same DocumentRelationApi
        /// shape.
        /// </summary>
        void AktualizujDokumentyPowiazane(List<DocumentRelationApi> powiazaniaDokumentowDoDodania);
        void UsunDokumentyPowiazane(List<DocumentRelationApi> powiazaniaDokumentowDoUsuniecia);
        void AktualizujTypDokumentu(List<DocumentVsTypeApi> typyDokumentowDoAktualizacji);
        void WyslijZamowieniaDoDodania(List<OrderApi> zamowienia);
        void WyslijZamowieniaDoAktualizacji(List<OrderApi> zamowienia);
        void WyslijOfertyDoDodania(List<OfferApi> oferty);
        void WyslijOfertyDoAktualizacji(List<OfferApi> oferty);
        void WyslijFakturyDoDodania(List<InvoiceApi> faktury);
        void WyslijFakturyDoAktualizacji(List<InvoiceApi> faktury);
    }
}
