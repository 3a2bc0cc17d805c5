/*
 * Holds the full view of one document: header values, amounts, status, currency, parties, line
 * items, related documents, waybills and online payments. The HistoriaDokumentu constructor fills
 * only header scalars and a minimal currency object. Collections, the status object, party
 * objects, hashes and text fields stay at their defaults until other code sets them.
 * DocumentListElementDto extends this type for list rows, and DocumentExportFormatData reads its
 * items and currency to total VAT rates.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Contracts.DTOs.OnlinePayments;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentDto
    {
        /// <summary>
        /// Empty constructor for serializers and object initialisers; every collection and nested
        /// object starts null.
        /// </summary>
        public DocumentDto()
        {
        }

        /// <summary>
        /// Maps a HistoriaDokumentu record field by field; it leaves DocumentItems,
        /// RelatedDocuments, Waybills, DocumentStatus, Payer, Receiver, the text fields and both
        /// hashes untouched.
        /// </summary>
        public DocumentDto(HistoriaDokumentu doc) : this()
        {
            AddedDate = doc.DataDodania;
            ClientId = doc.KlientId;
            CreationDate = doc.DataUtworzenia;
            CurrencyId = doc.WalutaId;
            // Currency is built only when a currency id exists, and it carries only the id and the
            // B2B name; with no id, both Currency and CurrencyId stay null.
            Currency = doc.WalutaId.HasValue ? new CurrencyDto
            {
                Id = doc.WalutaId.Value,
                NameB2B = doc.walutaB2b
            } : null;
            CustomOrderName = doc.NumerWlasnyZamowieniaKlienta;
            DocumentPdf = doc.DokumentPdf;
            DocumentSendDate = doc.DataWyslaniaDokumentu;
            StatusId = doc.StatusId;
            DocumentType = doc.Rodzaj;
            GrossValue = doc.WartoscBrutto;
            Id = doc.Id;
            InternalOrderId = doc.IdZamowieniaZPlatformy;
            ForeignNumber = doc.NumerObcy;
            Name = doc.NazwaDokumentu;
            NetValue = doc.WartoscNetto;
            OrderPlacerSubaccountId = doc.IdSubkontaSkladajacegoZamowienie;
            Paid = doc.Zaplacono;
            PaymentDate = doc.TerminPlatnosci;
            PaymentName = doc.NazwaPlatnosci;
            RealisationDate = doc.TerminRealizacji;
            // A record without a receiver falls back to its client, so ReceiverId always gets a
            // value: OdbiorcaId null and KlientId 42 give ReceiverId 42.
            ReceiverId = doc.OdbiorcaId ?? doc.KlientId;
            Reserved = doc.Rezerwacja;
            ValueToPay = doc.WartoscNalezna;
            VatValue = doc.WartoscVat;
            Notes = doc.Uwagi;
            CorrectiveDocument = doc.DokumentKorygujacy;
        }

        public DateTime AddedDate { get; set; }
        public long ClientId { get; set; }
        public DateTime CreationDate { get; set; }
        public CurrencyDto Currency { get; set; }
        public long? CurrencyId { get; set; }
        public string CustomOrderName { get; set; }
        /// <summary>
        /// Null unless the caller fills it; DocumentExportFormatData.DocumentVatRates iterates it
        /// and throws if it is null.
        /// </summary>
        public List<DocumentProductDto> DocumentItems { get; set; }
        public Guid? DocumentPdf { get; set; }
        public DateTime? DocumentSendDate { get; set; }
        public DocumentStatusDto DocumentStatus { get; set; }
        public RodzajDokumentu DocumentType { get; set; }
        public string ForeignNumber { get; set; }
        public decimal GrossValue { get; set; }
        public long Id { get; set; }
        public long? InternalOrderId { get; set; }
        public string Name { get; set; }
        public decimal NetValue { get; set; }
        public string OfferColor { get; set; }
        public long? OrderPlacerSubaccountId { get; set; }
        public bool Paid { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string PaymentName { get; set; }
        public DateTime? RealisationDate { get; set; }
        public ClientLightDto Payer { get; set; }
        public ClientLightDto Receiver { get; set; }
        public ClientLightDto SubacountPlacingTheOrder { get; set; }
        public long ReceiverId { get; set; }
        public List<RelatedDocumentDto> RelatedDocuments { get; set; }
        public bool? Reserved { get; set; }
        public long? StatusId { get; set; }
        public decimal ValueToPay { get; set; }
        public decimal VatValue { get; set; }
        public string Notes { get; set; }
        public bool CorrectiveDocument { get; set; }
        public string RelatedOrderName { get; set; }
        public decimal? DocumentPoints { get; set; }
        public bool DocumentDownloaded { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        /// <summary>
        /// Not set by the HistoriaDokumentu constructor; DocumentHashDto carries the same pair of
        /// hashes keyed by document id.
        /// </summary>
        public long DocumentHash { get; set; }
        public long DocumentProductsHash { get; set; }
        public List<WaybillDto> Waybills { get; set; }
        public List<ZamowienieDokumentyDto> OrderDocumentsErp { get; set; }
        public List<DocumentOnlinePaymentDto> DocumentOnlinePayments { get; set; }
    }
}
