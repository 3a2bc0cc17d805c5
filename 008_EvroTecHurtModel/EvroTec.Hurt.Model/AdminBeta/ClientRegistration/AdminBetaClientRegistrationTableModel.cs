/*
 * Lays out the columns of the client registration admin table. Every column names its filter
 * property by string, and most reuse their own property name. CountryName and
 * ExportStatusFriendlyName are the exceptions: they show text while their filter names point at
 * CountryId and ExportStatus, raw values kept at the end of the class without column attributes.
 * Only some columns are orderable, and every column from Street onward is hidden by default.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ClientRegistration
{
    [FriendlyName("Rejestracje")]
    public class AdminBetaClientRegistrationTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id, CreatedAt, Name and FullName set CanOrder = true; the contact and address columns
        /// below, up to UrlReferrer, set none.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public int Id { get; set; }

        [FriendlyName("Data złożenia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "CreatedAt")]
        public string CreatedAt { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Name")]
        public string Name { get; set; }

        [FriendlyName("Imię i nazwisko")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "FullName")]
        public string FullName { get; set; }

        /// <summary>
        /// Email, TaxNumber, PhoneNumber and Status show by default but set no CanOrder.
        /// </summary>
        [FriendlyName("E-mail")]
        [AdminObjectTableColumn(FilterPropertyName = "Email")]
        public string Email { get; set; }

        [FriendlyName("NIP")]
        [AdminObjectTableColumn(FilterPropertyName = "TaxNumber")]
        public string TaxNumber { get; set; }

        [FriendlyName("Numer telefonu")]
        [AdminObjectTableColumn(FilterPropertyName = "PhoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Shows the status as text while FilterPropertyName points at the ExportStatus enum
        /// property at the end of this class.
        /// </summary>
        [FriendlyName("Status")]
        [AdminObjectTableColumn(FilterPropertyName = "ExportStatus")]
        public string ExportStatusFriendlyName { get; set; }

        /// <summary>
        /// From here on every column sets IsVisibleByDefault = false.
        /// </summary>
        [FriendlyName("Ulica")]
        [AdminObjectTableColumn(FilterPropertyName = "Street", IsVisibleByDefault = false)]
        public string Street { get; set; }

        [FriendlyName("Numer domu")]
        [AdminObjectTableColumn(FilterPropertyName = "HouseNumber", IsVisibleByDefault = false)]
        public string HouseNumber { get; set; }

        [FriendlyName("Numer lokalu")]
        [AdminObjectTableColumn(FilterPropertyName = "ApartmentNumber", IsVisibleByDefault = false)]
        public string ApartmentNumber { get; set; }

        [FriendlyName("Kod pocztowy")]
        [AdminObjectTableColumn(FilterPropertyName = "PostalCode", IsVisibleByDefault = false)]
        public string PostalCode { get; set; }

        [FriendlyName("Miasto")]
        [AdminObjectTableColumn(FilterPropertyName = "City", IsVisibleByDefault = false)]
        public string City { get; set; }

        /// <summary>
        /// Shows the country name while filtering through CountryId, the nullable number kept
        /// below; null there means the row holds no country id.
        /// </summary>
        [FriendlyName("Państwo")]
        [AdminObjectTableColumn(FilterPropertyName = "CountryId", IsVisibleByDefault = false)]
        public string CountryName { get; set; }

        [FriendlyName("Polecający")]
        [AdminObjectTableColumn(FilterPropertyName = "Recommendation", IsVisibleByDefault = false)]
        public string Recommendation { get; set; }

        [FriendlyName("Rodzaj działalności")]
        [AdminObjectTableColumn(FilterPropertyName = "CompanyType", IsVisibleByDefault = false)]
        public string CompanyType { get; set; }

        [FriendlyName("Uwagi")]
        [AdminObjectTableColumn(FilterPropertyName = "Comment", IsVisibleByDefault = false)]
        public string Comment { get; set; }

        /// <summary>
        /// The blank line inside the attribute list is allowed; both attributes still apply to
        /// IpAddress.
        /// </summary>
        [FriendlyName("Adres IP")]

        [AdminObjectTableColumn(FilterPropertyName = "IpAddress", IsVisibleByDefault = false)]
        public string IpAddress { get; set; }

        [FriendlyName("URL źródłowy")]
        [AdminObjectTableColumn(FilterPropertyName = "UrlReferrer", IsVisibleByDefault = false)]
        public string UrlReferrer { get; set; }


        /// <summary>
        /// The four additional fields are hidden by default but, unlike the contact and address
        /// columns, can be ordered.
        /// </summary>
        [FriendlyName("Pole dodatkowe 1")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "AdditionalField1", IsVisibleByDefault = false)]
        public string AdditionalField1 { get; set; }

        [FriendlyName("Pole dodatkowe 2")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "AdditionalField2", IsVisibleByDefault = false)]
        public string AdditionalField2 { get; set; }

        [FriendlyName("Pole dodatkowe 3")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "AdditionalField3", IsVisibleByDefault = false)]
        public string AdditionalField3 { get; set; }

        [FriendlyName("Pole dodatkowe 4")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "AdditionalField4", IsVisibleByDefault = false)]
        public string AdditionalField4 { get; set; }

        /// <summary>
        /// Raw values behind the text columns: ExportStatus uses ClientRegistrationExportStatus
        /// from the SDK enum namespace and CountryId is nullable; neither has column attributes.
        /// </summary>
        public ClientRegistrationExportStatus ExportStatus { get; set; }
        public long? CountryId { get; set; }
    }
}
