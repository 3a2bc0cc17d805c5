using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;

namespace EvroTec.Hurt.Api.SdkModel.Order
{
    /// <summary>
    /// Order header for synchronisation; its lines are in Items. StatusId, DeliveryDate, PriceLevel
    /// and ErpPaymentId are nullable and stay null when not set. CurrencyId is not nullable, so an
    /// unset currency reads as 0. Items, Address and AdditionalFields are not initialised and may
    /// be null. NetValue and GrossValue are stored values and are not recalculated here from Items.
    /// </summary>
    public  class SynchronizationOrderApi
    {    
        /// <summary>
        /// Id zamówienia w Solexie
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Id statusu zamówienia w Solexie
        /// </summary>
        public long? StatusId { get; set; }

        /// <summary>
        /// Id klienta zamawiającego towar w Solexie
        /// </summary>
        public long ClientId { get; set; }

        /// <summary>
        /// Nazwa zamówienia 
        /// </summary>
        public string DocumentName { get; set; }

        /// <summary>
        /// Podtytuł,opis uzupelniajacy nr zam.
        /// </summary>
        public string Subtitle { get; set; }

        /// <summary>
        /// Własny numer zamówienia
        /// </summary>
        public string B2BNumber { get; set; }
        /// <summary>
        /// Magazyn realizujący zamówienie
        /// </summary>
        public string FulfillmentWarehouse { get; set; }      

        /// <summary>
        /// Wartość netto zamówienia
        /// </summary>
        public decimal NetValue { get; set; }

        /// <summary>
        /// Wartość brutto zamówienia
        /// </summary>
        public decimal GrossValue { get; set; }

        /// <summary>
        /// Uwagi do zamówienia (dodawane przez klienta podczas składania zamówienia lub w module sprzedaży)
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Data zamówienia
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Termin zamówienia
        /// </summary>
        public DateTime? DeliveryDate { get; set; }

        /// <summary>
        /// Id waluty zamówienia
        /// </summary>
        public long CurrencyId { get; set; }

        /// <summary>
        /// Podane manualnie dodatkowe pola podane jako np {"NrOddzialu","2"}
        /// </summary>     
        public  Dictionary<string,string> AdditionalFields { get; set; }

        /// <summary>
        /// Poziom ceny
        /// </summary>
        public int? PriceLevel { get; set; }

        /// <summary>
        /// Id płatności w ERP
        /// </summary>
        public  long? ErpPaymentId { get; set; }

        /// <summary>
        /// Nazwa płatności w ERP
        /// </summary>
        public  string PaymentName { get; set; }

        /// <summary>
        /// Magazyn realizujący zamówienie
        /// </summary>
        public string MMWarehouse { get; set; }

        /// <summary>
        /// Kategoria zamówienia uzupełniana parsem zamówienia
        /// </summary>
        public string OrderCategory { get; set; }
        
        /// <summary>
        /// Rodzaj utworzonego dokumentu w ERP
        /// </summary>
        public string DocumentErpDefinition { get; set; }

        /// <summary>
        /// Adres zamiawiający
        /// </summary>
        public AddressInOrder Address { get; set; }

        /// <summary>
        /// Pozycje zamówienia
        /// </summary>
        public List<PositionOfSynchronizationOrderApi> Items { get; set; }
    }
}
