/*
 * Document list row: all DocumentDto data plus payability, notes as strings, a waybill-button flag
 * and the waybills of related documents.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentListElementDto : DocumentDto
    {
        public bool CanBePaid { get; set; }
        public string[] DocumentNotes { get; set; }
        public bool ShouldShowWaybillButtons { get; set; }
        public WaybillDto[] RelatedDocumentsWaybills { get; set; }
    }
}
