/*
 * Flattens a client record into one table row for the subaccount list. The constructor copies
 * identity, contact data, flags, custom fields and the added date from ClientDto, renaming several
 * fields on the way. The supervisor, representative, currency, address and parent names are not
 * set there and stay null until they are filled separately.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class SubaccountClientDatatableDto
    {
        /// <summary>
        /// clientDto must not be null, because every assignment reads from it.
        /// </summary>
        public SubaccountClientDatatableDto(ClientDto clientDto)
        {
            Id = clientDto.Id;
            Name = clientDto.Name;
            Symbol = clientDto.Symbol;
            TaxNumber = clientDto.TaxNumber;
            Phone = clientDto.Phone;
            Email = clientDto.Email;
            // Renamed fields: EuClient becomes IsEuropeanClient, IntegerFieldN becomes
            // CustomIntegerFieldN, FloatingFieldN becomes CustomDecimalFieldN, TextFieldN becomes
            // CustomTextFieldN and ClientAddedDate becomes AddedDate.
            IsEuropeanClient = clientDto.EuClient;
            Active = clientDto.Active;
            CustomIntegerField1 = clientDto.IntegerField1;
            CustomIntegerField2 = clientDto.IntegerField2;
            CustomIntegerField3 = clientDto.IntegerField3;
            CustomDecimalField1 = clientDto.FloatingField1;
            CustomDecimalField2 = clientDto.FloatingField2;
            CustomDecimalField3 = clientDto.FloatingField3;
            CustomTextField1 = clientDto.TextField1;
            CustomTextField2 = clientDto.TextField2;
            CustomTextField3 = clientDto.TextField3;
            CustomTextField4 = clientDto.TextField4;
            CustomTextField5 = clientDto.TextField5;
            AddedDate = clientDto.ClientAddedDate;
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Symbol { get; set; }
        public string TaxNumber { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string SupervisorName { get; set; }
        public string SecondSupervisorName { get; set; }
        public string RepresentativeName { get; set; }
        public bool IsEuropeanClient { get; set; }
        public bool Active { get; set; }
        public int? CustomIntegerField1 { get; set; }
        public int? CustomIntegerField2 { get; set; }
        public int? CustomIntegerField3 { get; set; }
        public decimal? CustomDecimalField1 { get; set; }
        public decimal? CustomDecimalField2 { get; set; }
        public decimal? CustomDecimalField3 { get; set; }
        public string CustomTextField1 { get; set; }
        public string CustomTextField2 { get; set; }
        public string CustomTextField3 { get; set; }
        public string CustomTextField4 { get; set; }
        public string CustomTextField5 { get; set; }
        public string CurrencyName { get; set; }
        public DateTime? AddedDate { get; set; }

        /// <summary>
        /// These three, like the supervisor, representative and currency names above, get no value
        /// from the constructor.
        /// </summary>
        public string DefaultAddress { get; set; }
        public string PrimaryAddress { get; set; }
        public string ParentClientName { get; set; }
    }
}
