/*
 * Defines one row of the client list table: each property is a column, and AdminObjectTableColumn
 * sets whether it can be ordered, whether it starts visible, how its cell is drawn and, through
 * FilterPropertyName, which AdminBetaClientTableFilter property filters it. Those names are plain
 * strings that the compiler does not check, and each one given here matches a property of the
 * filter. Columns with no FilterPropertyName (the two addresses, warehouse, UE flag, payment days,
 * VAT rate and ILN) have no criterion behind them. Several values that the filter types as numbers
 * are held here as text.
 */
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.AdminBeta.Client
{
    [FriendlyName("Klienci")]
    public class AdminBetaClientTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Only six columns omit IsVisibleByDefault = false: ID, Name, Symbol, NIP, E-mail and
        /// Active; of these, NIP and E-mail do not set CanOrder.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Name")]
        public string Name { get; set; }

        [FriendlyName("Symbol")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Symbol")]
        public string Symbol { get; set; }

        [FriendlyName("NIP")]
        [AdminObjectTableColumn(FilterPropertyName = "TaxNumber")]
        public string TaxNumber { get; set; }

        [FriendlyName("Telefon")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "PhoneNumber")]
        public string PhoneNumber { get; set; }

        [FriendlyName("E-mail")]
        [AdminObjectTableColumn(FilterPropertyName = "Email")]
        public string Email { get; set; }

        /// <summary>
        /// This is a non-nullable bool, so every row carries true or false, while the filter's
        /// Active is bool? and can be left unset.
        /// </summary>
        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true,FilterPropertyName = "Active", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Active { get; set; }

        /// <summary>
        /// This column and the next two share the FilterPropertyName EmployeeId, so a single
        /// employee criterion sits behind three different name columns.
        /// </summary>
        [FriendlyName("Opiekun")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "EmployeeId")]
        public string SupervisorName { get; set; }

        [FriendlyName("Drugi opiekun")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "EmployeeId")]
        public string SecondSupervisorName { get; set; }

        [FriendlyName("Przedstawiciel")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "EmployeeId")]
        public string RepresentativeName { get; set; }

        /// <summary>
        /// The column shows a name, while its criterion, SubaccountId, is an id picked from a
        /// dictionary, so the cell text and the filter value are of different kinds.
        /// </summary>
        [FriendlyName("Konto nadrzędne")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "SubaccountId")]
        public string SubaccountMasterName { get; set; }

        [FriendlyName("Język")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "LanguageId")]
        public string LanguageName { get; set; }

        [FriendlyName("Waluta")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "CurrencyId")]
        public string CurrencyName { get; set; }

        [FriendlyName("Poziom cenowy")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "PriceLevelId")]
        public string PriceLevelName { get; set; }

        /// <summary>
        /// Discount is text here but decimal? in the filter, as are Target, MinimumOrderValue and
        /// DecimalField1 to 3, so cell and criterion differ in type.
        /// </summary>
        [FriendlyName("Rabat")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "Discount")]
        public string Discount { get; set; }

        /// <summary>
        /// This is kept as a string like LastLoginAt, and the matching filter property is also a
        /// string edited as a date range.
        /// </summary>
        [FriendlyName("Data dodania")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = "CreatedAt")]
        public string CreatedAt { get; set; }

        /// <summary>
        /// Neither AddressDto column sets FilterPropertyName, so neither has a filter criterion.
        /// </summary>
        [FriendlyName("Adres domyślny")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public AddressDto DefaultAddress { get; set; }

        [FriendlyName("Adres główny")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public AddressDto MainAddress { get; set; }

        /// <summary>
        /// The column is a dictionary of string lists drawn as a DictionarySubtable; its criterion,
        /// ClientCategoryIds, is an array of ids, so the cell shows text while the filter selects
        /// by id.
        /// </summary>
        [FriendlyName("Kategorie")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable, IsVisibleByDefault = false, FilterPropertyName = "ClientCategoryIds")]
        public Dictionary<string, List<string>> CategoriesNames { get; set; }

        [FriendlyName("Magazyn domyślny")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public string DefautWarehause { get; set; }

        [FriendlyName("Cennik dodatkowy")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "ExtendedPriceLevelId")]
        public string ExtendedPriceLevelName { get; set; }

        [FriendlyName("Program punktowy")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "IsInPointsSystem", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool IsInPointsSystem { get; set; }

        /// <summary>
        /// The column sets CanOrder but no FilterPropertyName, and the filter class has no property
        /// for it.
        /// </summary>
        [FriendlyName("Klient UE")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool UeClient { get; set; }

        [FriendlyName("Ukrywanie cen")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "PermanentlyHidePrices", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool PermanentlyHidePrices { get; set; }

        /// <summary>
        /// Because this is int?, a missing value stays null rather than 0; like IndividualVatRate,
        /// the column sets CanOrder but names no filter property.
        /// </summary>
        [FriendlyName("Ilość dni odroczonej płatności")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false)]
        public int? DefferedPaymentDays { get; set; }

        [FriendlyName("Target")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "Target")]
        public string Target { get; set; }

        /// <summary>
        /// The column is a string array drawn as an ArraySubtable, while its criterion
        /// AllowedIpAddress is a single string, pairing a list cell with one text value.
        /// </summary>
        [FriendlyName("Dozwolone adresy IP")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.ArraySubtable, IsVisibleByDefault = false, FilterPropertyName = "AllowedIpAddress")]
        public string[] AllowedIpAddresses { get; set; }

        [FriendlyName("Data ostatniego logowania")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "LastLoginAt")]
        public string LastLoginAt { get; set; }

        /// <summary>
        /// This is int? on both sides, like the IntegerField columns, so the column type matches
        /// its criterion exactly.
        /// </summary>
        [FriendlyName("Ilość pozycji w koszyku")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "CartItemsCount")]
        public int? CartItemsCount { get; set; }

        [FriendlyName("Indywidualna stawka VAT")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false)]
        public string IndividualVatRate { get; set; }

        [FriendlyName("Minimalna wartość zamówienia")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "MinimumOrderValue")]
        public string MinimumOrderValue { get; set; }

        [FriendlyName("Dodatkowy e-mail")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "AdditionalEmail")]
        public string AdditionalEmail { get; set; }

        [FriendlyName("ILN")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public string IlnNumber { get; set; }

        [FriendlyName("Pole tekstowe 1")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "TextField1")]
        public string TextField1 { get; set; }

        [FriendlyName("Pole tekstowe 2")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "TextField2")]
        public string TextField2 { get; set; }

        [FriendlyName("Pole tekstowe 3")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "TextField3")]
        public string TextField3 { get; set; }

        [FriendlyName("Pole tekstowe 4")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "TextField4")]
        public string TextField4 { get; set; }

        [FriendlyName("Pole tekstowe 5")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "TextField5")]
        public string TextField5 { get; set; }

        [FriendlyName("Pole całkowitoliczbowe 1")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "IntegerField1")]
        public int? IntegerField1 { get; set; }

        [FriendlyName("Pole całkowitoliczbowe 2")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "IntegerField2")]
        public int? IntegerField2 { get; set; }

        [FriendlyName("Pole całkowitoliczbowe 3")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "IntegerField3")]
        public int? IntegerField3 { get; set; }

        /// <summary>
        /// The decimal fields are strings here, unlike the int? IntegerField columns above and
        /// unlike the decimal? criteria they point to.
        /// </summary>
        [FriendlyName("Pole zmiennoprzecinkowe 1")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "DecimalField1")]
        public string DecimalField1 { get; set; }

        [FriendlyName("Pole zmiennoprzecinkowe 2")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "DecimalField2")]
        public string DecimalField2 { get; set; }

        [FriendlyName("Pole zmiennoprzecinkowe 3")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "DecimalField3")]
        public string DecimalField3 { get; set; }

        [FriendlyName("Zgoda na newsletter")]
        [AdminObjectTableColumn(CanOrder = true,IsVisibleByDefault = false, FilterPropertyName = "NewsletterConsent", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool NewsletterConsent { get; set; }

        /// <summary>
        /// This is the only property with no FriendlyName or AdminObjectTableColumn attribute, so
        /// it is not declared as a column the way the others are, and no filter criterion points to
        /// it.
        /// </summary>
        public bool IsSubaccount { get; set; }
    }
}
