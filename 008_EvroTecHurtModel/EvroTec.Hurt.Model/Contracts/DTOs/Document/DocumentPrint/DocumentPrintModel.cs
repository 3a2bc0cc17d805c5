/*
 * Print model holding a document, its order and the platform owner data; the constructor stores
 * them as given, with no checks.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentPrint
{
    public class DocumentPrintModel
    {
        public DocumentPrintModel(DocumentDto document, OrderDto order, WlascicielPlatformy applicationOwner)
        {
            Document = document;
            Order = order;
            ApplicationOwner = applicationOwner;
        }

        public DocumentDto Document { get; set; }
        public OrderDto Order { get; set; }
        public WlascicielPlatformy ApplicationOwner { get; set; }
    }
}
