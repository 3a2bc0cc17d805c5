/*
 * Flat history record of a document, with its line items as DocumentHistoryProductDto. Unlike in
 * DocumentDto, StatusId, InternalOrderId, OrderPlacerSubaccountId, DocumentPdf and CurrencyId are
 * non-nullable here, so a missing value must become 0 or Guid.Empty when converting. Notes are
 * held as Comments, the corrective flag as HasCorrectiveDocument, and only three text fields
 * exist.
 */
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentHistoryDto
    {
        public long Id { get; set; }
        public long ClientId { get; set; }
        public RodzajDokumentu DocumentType { get; set; }
        public long ReceiverId { get; set; }
        public long StatusId { get; set; }
        public string Name { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime AddedOn { get; set; }
        public DateTime? DocumentSendDate { get; set; }
        public bool Paid { get; set; }
        public string Comments { get; set; }
        public decimal ValueToPay { get; set; }
        public decimal NetValue { get; set; }
        public decimal GrossValue { get; set; }
        public string PaymentName { get; set; }
        public DateTime? PaymentDate { get; set; }
        public bool? Reserved { get; set; }
        public string ForeignNumber { get; set; }
        public decimal VatValue { get; set; }
        public long OrderPlacerSubaccountId { get; set; }
        public long InternalOrderId { get; set; }
        public string CustomOrderName { get; set; }
        public bool HasCorrectiveDocument { get; set; }
        /// <summary>
        /// Non-nullable, unlike DocumentDto.DocumentPdf; it defaults to Guid.Empty.
        /// </summary>
        public Guid DocumentPdf { get; set; }
        public DateTime? RealisationDate { get; set; }
        public long CurrencyId { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public CurrencyDto Currency { get; set; }
        public ICollection<DocumentHistoryProductDto> DocumentItems { get; set; }
    }
}
