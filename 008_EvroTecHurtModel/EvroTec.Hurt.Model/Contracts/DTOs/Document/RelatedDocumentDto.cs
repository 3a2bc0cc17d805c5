/*
 * Link between a document and a related document, with an optional id for the related one, its
 * name and both document objects.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class RelatedDocumentDto
    {
        public long Id { get; set; }
        public long DocumentId { get; set; }
        public long? RelatedDocumentId { get; set; }
        public string DocumentName { get; set; }
        public DocumentDto BaseDocument { get; set; }
        public DocumentDto RelatedDocument { get; set; }
    }
}
