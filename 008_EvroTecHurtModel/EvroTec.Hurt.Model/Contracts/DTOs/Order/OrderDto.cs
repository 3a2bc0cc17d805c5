/*
 * Defines the shapes an order takes. They are the full OrderDto with client, status, currency,
 * lines and attached files, a flat synchronization form with its own position list, a request
 * carrying an uploaded waybill stream, and a pairing of an order with an ERP document. OrderDto
 * and OrderFileDto refer to each other, so an order and its files can form a reference cycle. The
 * synchronization classes store net and gross values as given instead of computing them from
 * lines.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.ERP;
using System;
using EvroTec.Hurt.Model.Contracts.DTOs.File;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Order
{
    /// <summary>
    /// Id fields such as ClientId, StatusId and CurrencyId sit next to the matching loaded objects;
    /// nothing here keeps them in step, so filling one does not fill the other.
    /// </summary>
    public class OrderDto
    {
        public long Id { get; set; }
        public long ClientId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public long StatusId { get; set; }
        public string Comments { get; set; }
        public int? PriceLevelId { get; set; }
        /// <summary>
        /// Order totals are stored nullable values and are not computed from OrderProducts.
        /// </summary>
        public decimal? NettoValue { get; set; }
        public decimal? GrossValue { get; set; }
        public string RelizationMagazine { get; set; }
        public long? CurrencyId { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public string MmWarehouse { get; set; }

        /// <summary>
        /// Błędy podczas synchronizacji do ERP.
        /// </summary>
        public string ErrorNotification { get; set; }
        public string OrderCategory { get; set; }
        public long? SubmissionEmployeeId { get; set; }
        /// <summary>
        /// Nazwa płatności
        /// </summary>
        public string PaymentName { get; set; }
        /// <summary>
        /// Nazwa dostawy.
        /// </summary>
        public string DeliveryName { get; set; }
        /// <summary>
        /// Opcjonalny kod punktu odbioru.
        /// </summary>
        public string PickupPointCode { get; set; }
        public string CustomerOrderNumber { get; set; }
        /// <summary>
        /// Tymczasowy numer zamówienia, jest generowany podczas dodawania zamówienia do bazy.
        /// </summary>
        public string TemporaryOrderNumber { get; set; }
        /// <summary>
        /// Numery dokumentów ERP.
        /// </summary>
        public string[] DocumentNames { get; set; }

        public Dictionary<string, string> AdditionalFields { get; set; }

        public string ErpDocumentDefinition { get; set; }

        public AddressInOrder Address { get; set; }
        public long? DepartmentId { get; set; }
        public string CostLocation { get; set; }
        public long[] UsedCartRulesIds { get; set; }
        public long? ErpPaymentMethodId { get; set; }
        public string TextField1 { get; set; }
        public string TextField2 { get; set; }
        public string TextField3 { get; set; }
        public string TextField4 { get; set; }
        public string TextField5 { get; set; }
        public string CouponCode { get; set; }
        public bool Api { get; set; }

        public ClientLightDto Client { get; set; }
        public ClientLightDto Payer { get; set; }
        public ClientLightDto EmployeeThatPlacedOrderForClient { get; set; }
        public DocumentStatusDto Status { get; set; }
        
        public ErpPaymentMethodDto ErpPaymentMethod { get; set; }
        public CurrencyDto Currency { get; set; }
        public List<OrderB2BItemDto> OrderProducts { get; set; }

        public List<OrderFileDto> OrderFiles { get; set; }
    }

    /// <summary>
    /// Joins an order to a stored file by OrderId and FileId, with a BasketFieldSymbol text per
    /// link and the Order and File objects as navigation to both sides.
    /// </summary>
    public class OrderFileDto
    {
        public long OrderId { get; set; }
        public int FileId { get; set; }
        public string BasketFieldSymbol { get; set; }

        public OrderDto Order { get; set; }
        public FileDto File { get; set; }
    }

    /// <summary>
    /// One order line in synchronization form; NetValue and GrossValue are stored as given, and
    /// nothing here checks them against Quantity times the prices.
    /// </summary>
    public class PositionOfSynchronizationOrderDto
    {
        public long Id { get; set; }  
        public long OrderId { get; set; } 
        public long ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal NetPrice { get; set; }
        public decimal GrossPrice { get; set; }
        public decimal UnitConverter { get; set; }
        public DateTime? ChangeDate { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public long UnitId { get; set; }
        public string UnitName { get; set; } //Jednostka
        public long BaseProductId { get; set; }
        public DateTime AddProductDate { get; set; }
        public decimal NetValue { get; set; } 
        public decimal GrossValue { get; set; }
        public bool DeliveryPosition { get; set; }
        public Dictionary<string, string> AdditionalFields { get; set; }
    }

    /// <summary>
    /// Flat order header in synchronization form; unlike OrderDto, StatusId is nullable and
    /// CurrencyId is required here, so mapping between the two must handle a missing currency and a
    /// missing status.
    /// </summary>
    public class SynchronizationOrderDto
    {
        public long Id { get; set; }
        public long? StatusId { get; set; }
        public long ClientId { get; set; }
        public string DocumentName { get; set; }
        public string Error { get; set; }
        public string Subtitle { get; set; }
        public string B2BNumber { get; set; }
        public string FulfillmentWarehouse { get; set; }
        public decimal NetValue { get; set; }
        public decimal GrossValue { get; set; }
        public string Notes { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public long CurrencyId { get; set; }
        public Dictionary<string, string> AdditionalFields { get; set; }
        public int? PriceLevel { get; set; }
        public long? ErpPaymentId { get; set; }
        public string PaymentName { get; set; }
        public string MMWarehouse { get; set; }
        public string OrderCategory { get; set; }
        public string DocumentErpDefinition { get; set; }
        public AddressInOrder Address { get; set; }
        public List<PositionOfSynchronizationOrderDto> Items { get; set; }
    }

    public class UploadWaybillFileRequestModel
    {

        /// <summary>
        /// Stores the given stream reference as is and neither reads nor disposes it, so the caller
        /// keeps ownership of the stream; ContentLength is not checked against the stream.
        /// </summary>
        public UploadWaybillFileRequestModel(System.IO.Stream inputStream, int contentLength, string fileName, long orderId)
        {
            InputStream = inputStream;
            ContentLength = contentLength;
            FileName = fileName;
            OrderId = orderId;
        }

        public System.IO.Stream InputStream { get; set; }
        public int ContentLength { get; set; }
        public string FileName { get; set; }
        public long OrderId { get; set; }
    }

    public class ZamowienieDokumentyDto
    {
        /// <summary>
        /// Leaves both ids at zero and NazwaERP null.
        /// </summary>
        public ZamowienieDokumentyDto()
        {
        }

        /// <summary>
        /// Takes the document id first and then the order id, the reverse of the property order, so
        /// swapped arguments silently link the wrong records.
        /// </summary>
        public ZamowienieDokumentyDto(long idDokumentu, long idZamowienia, string nazwaErp) : this()
        {
            IdDokumentu = idDokumentu;
            IdZamowienia = idZamowienia;
            NazwaERP = nazwaErp;
        }

        public long IdZamowienia { get; set; }
        public long IdDokumentu { get; set; }
        public string NazwaERP { get; set; }
    }
}
