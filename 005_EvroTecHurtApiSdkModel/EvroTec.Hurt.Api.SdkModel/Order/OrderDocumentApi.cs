/*
 * Links an order id to a document id and carries the document's ERP name. The parameterless
 * constructor leaves both ids at zero and the name null.
 */
namespace EvroTec.Hurt.Api.SdkModel.Order
{
    public class OrderDocumentApi
    {
        public OrderDocumentApi()
        { }

        public OrderDocumentApi(long documentId, long orderId, string documentNameErp)
        {
            DocumentId = documentId;
            OrderId = orderId;
            DocumentNameErp = documentNameErp;
        }

        public long OrderId { get; set; }

        public long DocumentId { get; set; }

        public string DocumentNameErp { get; set; }
    }
}
