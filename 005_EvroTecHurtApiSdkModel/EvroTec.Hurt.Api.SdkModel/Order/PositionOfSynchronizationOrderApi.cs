using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.SdkModel.Order
{
    /// <summary>
    /// One order line sent for synchronisation; SynchronizationOrderApi keeps these in Items.
    /// Quantity already includes the unit conversion: 3 ordered units with UnitConverter 12 give
    /// Quantity 36, so applying UnitConverter again double-counts. NetPrice and GrossPrice are per
    /// unit, and NetValue and GrossValue are per line. ChangeDate is nullable, but AddProductDate
    /// is not, so an unset AddProductDate reads as DateTime.MinValue. AdditionalFields may be null,
    /// and its keys must be unique.
    /// </summary>
    public  class PositionOfSynchronizationOrderApi
    {
        /// <summary>
        /// Id pozycji zamówienia w Solexie
        /// </summary>
        public  long Id { get; set; }     

        /// <summary>
        /// Id produktu (zaleca się używać parsa "Id produktu w ERP" w celu ustawienia powiązania z produktem w ERP)
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// Ilość zamawiana (product count * przelicznik jednostki)
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Cena netto pojedyncza za zamawianą .Uwzględnia indywidualny rabat klienta.
        /// </summary>
        public decimal NetPrice { get; set; }

        /// <summary>
        /// Cena brutto pojedyncza za zamawianą     
        /// </summary>
        public decimal GrossPrice { get; set; }

        /// <summary>
        /// Przelicznik jednostki zawarty w parsie
        /// </summary>
        public decimal UnitConverter { get; set; }

        /// <summary>
        /// Data zmiany pozycji zamówienia w Solexie
        /// </summary>
        public DateTime? ChangeDate { get; set; }

        /// <summary>
        /// Opis zawarty w parsie
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Opis2 zawarty w parsie
        /// </summary>
        public string Description2 { get; set; }

        /// <summary>
        /// Id jednostki zawarty w parsie
        /// </summary>
        public long UnitId { get; set; }

        /// <summary>
        /// Nazwa jednostki
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// Id produktu bazowego
        /// </summary>
        public long BaseProductId { get; set; }


        /// <summary>
        /// Data dodania produktu w solexie -produktu zamawianego
        /// </summary>
        public DateTime AddProductDate { get; set; }

        /// <summary>
        /// Wartość netto pozycji
        /// </summary>
        public decimal NetValue { get; set; }

        /// <summary>
        /// Wartość brutto pozycji
        /// </summary>
        public decimal GrossValue { get; set; }

        /// <summary>
        /// Czy pozycja jest mianowana jako koszt dostawy
        /// </summary>
        public bool DeliveryPosition { get; set; }

        /// <summary>
        /// Dodatkowe pola ustawiane do pozycji zamówienia podane jako np {"TerminDostawy","2022-05-101"}
        /// </summary>       
        public Dictionary<string, string> AdditionalFields { get; set; }
    }
}
