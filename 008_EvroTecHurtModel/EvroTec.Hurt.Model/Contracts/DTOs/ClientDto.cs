/*
 * Carries a full client record on top of the light client data it inherits: login and credentials,
 * pricing and credit settings, a session key, subaccount settings, and generic numbered text,
 * integer and decimal fields. The class has no logic beyond its constructor defaults. A client
 * built through that constructor starts active, with the full offer and stock visibility switched
 * on, and with a password change date that a SQL datetime column can hold.
 */
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    /// <summary>
    /// Derives from ClientLightDto, so any code that accepts the light type also accepts this one.
    /// </summary>
    public class ClientDto : ClientLightDto
    {
        /// <summary>
        /// Properties assigned after construction overwrite these defaults.
        /// </summary>
        public ClientDto()
        {
            Active = true;
            FullOffer = true;
            SeesProductStocks = true;
            // SqlDateTime.MinValue is the lowest date SQL Server's datetime type accepts.
            // DateTime.MinValue lies below that range, so this default keeps the value storable in
            // such a column.
            ClientPasswordChangeDate = SqlDateTime.MinValue.Value;
        }

        public string Login { get; set; }
        public decimal? IndividualVatRate { get; set; }

        public int? PriceLvl { get; set; }
        /// <summary>
        /// Carries the Obsolete attribute, so builds flag every use of this property.
        /// </summary>
        [Obsolete("Do wywalenia z obiektu, tylko wykorzystywany w widoku gdzie mozna sobie ten adres dociagnac")]
        public AddressDto Address { get; set; }

        public long[] CategoryIds { get; set; }

        public string Description { get; set; }
        public FileDto Photo { get; set; }
        public int? IntegerField1 { get; set; }
        public int? IntegerField2 { get; set; }
        public int? IntegerField3 { get; set; }
        public decimal? FloatingField1 { get; set; }
        public decimal? FloatingField2 { get; set; }
        public decimal? FloatingField3 { get; set; }
        public string DefaultWarehouse { get; set; }
        public int? ExtendedPriceLevelId { get; set; }
        public int? RetailPriceLevelId { get; set; }
        public long[] Concessions { get; set; }
        public int? DeferredPaymentNumberOfDays { get; set; }
        public decimal CreditLimit { get; set; }
        public decimal AmountOfCreditUsed { get; set; }
        public decimal AmoutOfCreditRemaining { get; set; }
        public decimal? MinimumOrderValue { get; set; }
        public BlokadaPowod ReasonForBlocking { get; set; }
        public bool ConstantPriceHiding { get; set; }
        public decimal Discount { get; set; }
        public bool FullOffer { get; set; }
        public string AllowedIpAddresses { get; set; }
        public string GidIp { get; set; }
        public string Gid { get; set; }
        public CurrencyDto Currency { get; set; }
        public Dictionary<long, long> ProductsFromOffers { get; set; }
        public bool PersonalizedOffer { get; set; }

        public Guid? SessionKey { get; set; }
        public DateTime? SessionKeyChangeDate { get; set; }
        public string ClientPassword { get; set; }
        public string ClientSourcePassword { get; set; }
        public bool NewsletterConsent { get; set; }
        /// <summary>
        /// Non-nullable, so without the constructor default this would hold DateTime.MinValue,
        /// which falls outside the SQL datetime range.
        /// </summary>
        public DateTime ClientPasswordChangeDate { get; set; }
        public string ClientPasswordVisible { get; set; }
        public string Iln { get; set; }
        public string[] AvailableAdminModules { get; set; }
        public int[] SubaccountCostCenterIds { get; set; }
        public int? SubaccountGroupId { get; set; }
        public int? SubaccountApprovalTemplateId { get; set; }
        public int? SubaccountLimitExceedApprovalTemplateId { get; set; }
        public bool SeesProductStocks { get; set; }
        public string AdditionalEmailAddresses { get; set; }
        public string InvoicePrintTemplateName { get; set; }
        public string InvoiceCorrectionPrintTemplateName { get; set; }
        public decimal? Target { get; set; }
        public long? ClientIdForProductPrices { get; set; }
        public string PasswordHash { get; set; }
        public string PasswordSalt { get; set; }
        public string AdditionalEmail { get; set; }
        public DateTime? ClientAddedDate { get; set; }
        public string TextField1 { get; set; }
        public string TextField2 { get; set; }
        public string TextField3 { get; set; }
        public string TextField4 { get; set; }
        public string TextField5 { get; set; }
    }
}
