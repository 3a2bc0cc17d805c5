/*
 * Carries a document id with two hash values, one for the header and one for the positions.
 * DocumentDto holds the same pair as DocumentHash and DocumentProductsHash.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentHashDto
    {
        public DocumentHashDto(long documentId, long documentHash, long documentPositionsHash)
        {
            DocumentId = documentId;
            DocumentHash = documentHash;
            DocumentPositionsHash = documentPositionsHash;
        }

        public long DocumentId { get; set; }
        public long DocumentHash { get; set; }
        public long DocumentPositionsHash { get; set; }
    }
}
