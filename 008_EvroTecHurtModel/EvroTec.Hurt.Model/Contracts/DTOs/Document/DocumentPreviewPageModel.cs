/*
 * View model for a document preview page, holding the document, its order, the platform owner data
 * and the document's files. The constructor stores the four references as given, with no null
 * checks, so any of them is null if the caller passes null.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Helpers;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentPreviewPageModel
    {
        public DocumentPreviewPageModel(DocumentDto document, OrderDto order, WlascicielPlatformy applicationOwner, DocumentFilesPageModel documentFiles)
        {
            Document = document;
            Order = order;
            ApplicationOwner = applicationOwner;
            DocumentFiles = documentFiles;
        }

        public DocumentDto Document { get; set; }
        public OrderDto Order { get; set; }
        public WlascicielPlatformy ApplicationOwner { get; set; }
        public DocumentFilesPageModel DocumentFiles { get; set; }
    }
}
