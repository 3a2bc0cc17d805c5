/*
 * Describes a document added during synchronization. The constructor sets its number and id, and
 * the other properties hold notes, a warehouse net price flag, an optional RwDocumentIdForPrices
 * and a product-to-prefabricate id mapping.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Synchronizacja.Helpers
{
    public class AddedDocumentInfo
    {
        public AddedDocumentInfo(string documentNumber, int documentId)
        {
            DocumentNumber = documentNumber;
            DocumentId = documentId;
        }

        public string DocumentNumber { get; set; }
        public int DocumentId { get; set; }
        public string DocumentNotes { get; set; }
        public bool WarehouseNetPrice { get; set; }
        public int? RwDocumentIdForPrices { get; set; }
        public Dictionary<long, long> ProductToPrefabricateMapping { get; set; }
    }
}
