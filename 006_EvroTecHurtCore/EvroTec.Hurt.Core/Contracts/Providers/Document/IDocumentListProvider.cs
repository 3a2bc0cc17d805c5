/*
 * Declares the document lists for orders, invoices and offers. Each list has a method that sets
 * list parameters and a getter that takes a type-specific control config and a shared
 * DocumentListBaseFilterModel, and both are given an IEvrotecHelper. It also declares a document
 * summary with a separate authority check, and a zip of invoice PDFs built from the invoice config
 * and filter.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentList;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentListProvider
    {
        void SetOrderListParameters(IEvrotecHelper evrotecHelper, OrderListParameters parameters);
        void SetInvoiceListParameters(IEvrotecHelper evrotecHelper, InvoiceListParameters parameters);
        void SetOfferListParameters(IEvrotecHelper evrotecHelper, OfferListParameters parameters);
        OrderList GetOrderList(IEvrotecHelper evrotecHelper, OrderControlConfig controlConfig, DocumentListBaseFilterModel filterModel);
        InvoiceList GetInvoiceList(IEvrotecHelper evrotecHelper, InvoiceControlConfig controlConfig, DocumentListBaseFilterModel filterModel);
        OfferList GetOfferList(IEvrotecHelper evrotecHelper, OfferControlConfig controlConfig, DocumentListBaseFilterModel filterModel);
        /// <summary>
        /// Returns a bool for the given client; GetDocumentSummary takes the same IKlient.
        /// </summary>
        bool DoesClientHasAuthorityToGetDocumentsSummary(IKlient client);
        DocumentSummary GetDocumentSummary(IKlient client);
        /// <summary>
        /// Takes the same InvoiceControlConfig and filter model as GetInvoiceList, plus the
        /// requesting client and an IP address string.
        /// </summary>
        DocumentsZipExportModel GetInvoicesPdfZipFile(IKlient requestingClient, string addressIp, InvoiceControlConfig controlConfig, DocumentListBaseFilterModel filterModel);
    }
}
