/*
 * Describes one row of the subaccount clients data table, with each property labelled by
 * FriendlyName on top of DatatableBaseApiModel. Supervisors, the representative, the default and
 * main addresses, and the parent client come as strings rather than IDs. The two flags, EU client
 * and active, are plain bools and so never null, while the numeric, decimal and date fields are
 * nullable.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using System;

namespace EvroTec.Hurt.Model.Api.Subaccount
{
    public class SubaccountClientDatatableApi : DatatableBaseApiModel
    {
        [FriendlyName("Nazwa")]
        public string Name { get; set; }

        [FriendlyName("Symbol")]
        public string Symbol { get; set; }

        /// <summary>
        /// TaxNumber is text, so any leading zeros or separators are kept as supplied.
        /// </summary>
        [FriendlyName("Nip")]
        public string TaxNumber { get; set; }

        [FriendlyName("Telefon")]
        public string Phone { get; set; }

        [FriendlyName("Email")]
        public string Email { get; set; }

        [FriendlyName("Opiekun")]
        public string Supervisor { get; set; }

        [FriendlyName("Drugi opiekun")]
        public string SecondSupervisor { get; set; }

        [FriendlyName("Przedstawiciel")]
        public string Representative { get; set; }

        /// <summary>
        /// A plain bool, so a row without the flag reads as false.
        /// </summary>
        [FriendlyName("Klient EU")]
        public bool IsEuropeanClient { get; set; }

        [FriendlyName("Aktywny")]
        public bool Active { get; set; }

        /// <summary>
        /// The custom fields come in three integer, three decimal and five text slots, each
        /// nullable so an unused slot holds null.
        /// </summary>
        [FriendlyName("Dodatkowe pole liczba calkowita 1")]
        public int? CustomIntegerField1 { get; set; }

        [FriendlyName("Dodatkowe pole liczba calkowita 2")]
        public int? CustomIntegerField2 { get; set; }

        [FriendlyName("Dodatkowe pole liczba calkowita 3")]
        public int? CustomIntegerField3 { get; set; }

        [FriendlyName("Dodatkowe pole liczba przecinkowa 1")]
        public decimal? CustomDecimalField1 { get; set; }

        [FriendlyName("Dodatkowe pole liczba przecinkowa 2")]
        public decimal? CustomDecimalField2 { get; set; }

        [FriendlyName("Dodatkowe pole liczba przecinkowa 3")]
        public decimal? CustomDecimalField3 { get; set; }

        [FriendlyName("Dodatkowe pole tekstowe 1")]
        public string CustomTextField1 { get; set; }

        [FriendlyName("Dodatkowe pole tekstowe 2")]
        public string CustomTextField2 { get; set; }

        [FriendlyName("Dodatkowe pole tekstowe 3")]
        public string CustomTextField3 { get; set; }

        [FriendlyName("Dodatkowe pole tekstowe 4")]
        public string CustomTextField4 { get; set; }

        [FriendlyName("Dodatkowe pole tekstowe 5")]
        public string CustomTextField5 { get; set; }

        /// <summary>
        /// Currency is held as text.
        /// </summary>
        [FriendlyName("Waluta")]
        public string Currency { get; set; }

        /// <summary>
        /// Nullable, so a client can lack an added date.
        /// </summary>
        [FriendlyName("Data dodania")]
        public DateTime? AddedDate { get; set; }

        [FriendlyName("Adres domyślny")]
        public string DefaultAddress { get; set; }

        [FriendlyName("Adres główny")]
        public string MainAddress { get; set; }

        /// <summary>
        /// Parent client is given by name only, not by ID.
        /// </summary>
        [FriendlyName("Klient nadrzędny")]
        public string ParentClientName { get; set; }
    }
}
