/*
 * Defines one row of the employee table, where each public property is a column labelled by
 * FriendlyName and set up by AdminObjectTableColumn. Every column names its filter field with
 * nameof on AdminBetaEmployeeTableFilter, so renaming or removing a filter property fails
 * compilation here instead of leaving a stale string. IsVisibleByDefault = false is set on every
 * column except Id, Name, Symbol, TaxNumber, Email and Active. Several columns hold a display
 * form, such as names or text, while their filter holds IDs or numbers.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.AdminBeta.Client
{
    [FriendlyName("Pracownicy")]
    public class AdminBetaEmployeeTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id, Name and Symbol set CanOrder = true. The long type, unlike the filter's long?, means
        /// each row always has an ID.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true,
           FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.Id))]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.Name))]
        public string Name { get; set; }

        [FriendlyName("Symbol")]
        [AdminObjectTableColumn(CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.Symbol))]
        public string Symbol { get; set; }

        /// <summary>
        /// This column sets no CanOrder and keeps the attribute's default, as do PhoneNumber,
        /// Email, LanguageName, CurrencyName, CategoriesNames and IsAdministrator.
        /// </summary>
        [FriendlyName("NIP")]
        [AdminObjectTableColumn(
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.TaxNumber))]
        public string TaxNumber { get; set; }

        [FriendlyName("Telefon")]
        [AdminObjectTableColumn(
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.PhoneNumber),
            IsVisibleByDefault = false)]
        public string PhoneNumber { get; set; }

        [FriendlyName("E-mail")]
        [AdminObjectTableColumn(
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.Email))]
        public string Email { get; set; }

        /// <summary>
        /// This is a plain bool shown with the Bool cell display and is sortable. Its filter,
        /// Active in the filter class, is bool? and can be left empty.
        /// </summary>
        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(
            CanOrder = true,
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.Active))]
        public bool Active { get; set; }

        /// <summary>
        /// This column holds a display name, but its filter property LanguageId is an int? ID, so
        /// the column and its filter differ in type and in value.
        /// </summary>
        [FriendlyName("Język")]
        [AdminObjectTableColumn(
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.LanguageId),
            IsVisibleByDefault = false)]
        public string LanguageName { get; set; }

        /// <summary>
        /// This follows the same pattern as LanguageName: a currency name string here, filtered
        /// through the long? CurrencyId.
        /// </summary>
        [FriendlyName("Waluta")]
        [AdminObjectTableColumn(
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.CurrencyId),
            IsVisibleByDefault = false)]
        public string CurrencyName { get; set; }

        /// <summary>
        /// This column maps string keys to string lists and uses the DictionarySubtable cell
        /// display. Its filter, ClientCategoryIds, is a long array, so the column's strings and the
        /// filter's IDs are different types.
        /// </summary>
        [FriendlyName("Kategorie")]
        [AdminObjectTableColumn(
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.ClientCategoryIds),
            IsVisibleByDefault = false)]
        public Dictionary<string, List<string>> CategoriesNames { get; set; }

        /// <summary>
        /// This is a plain bool with the Bool cell display, linked to the filter's bool?
        /// IsAdministrator. It sets no CanOrder.
        /// </summary>
        [FriendlyName("Czy pracownik jest administratorem")]
        [AdminObjectTableColumn(
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.IsAdministrator),
            IsVisibleByDefault = false)]
        public bool IsAdministrator { get; set; }

        /// <summary>
        /// The five text, three integer and three decimal extra fields all set CanOrder = true and
        /// IsVisibleByDefault = false.
        /// </summary>
        [FriendlyName("Pole tekstowe 1")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.TextField1),
            IsVisibleByDefault = false)]
        public string TextField1 { get; set; }

        [FriendlyName("Pole tekstowe 2")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.TextField2),
            IsVisibleByDefault = false)]
        public string TextField2 { get; set; }

        [FriendlyName("Pole tekstowe 3")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.TextField3),
            IsVisibleByDefault = false)]
        public string TextField3 { get; set; }

        [FriendlyName("Pole tekstowe 4")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.TextField4),
            IsVisibleByDefault = false)]
        public string TextField4 { get; set; }

        [FriendlyName("Pole tekstowe 5")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.TextField5),
            IsVisibleByDefault = false)]
        public string TextField5 { get; set; }

        /// <summary>
        /// This stays int?, as in the filter, so a row may lack a value here even though Id and
        /// Active always have one.
        /// </summary>
        [FriendlyName("Pole całkowitoliczbowe 1")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.IntegerField1),
            IsVisibleByDefault = false)]
        public int? IntegerField1 { get; set; }

        [FriendlyName("Pole całkowitoliczbowe 2")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.IntegerField2),
            IsVisibleByDefault = false)]
        public int? IntegerField2 { get; set; }

        [FriendlyName("Pole całkowitoliczbowe 3")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.IntegerField3),
            IsVisibleByDefault = false)]
        public int? IntegerField3 { get; set; }

        /// <summary>
        /// This is a string here but decimal? in the filter, so the row carries text while the
        /// filter holds a number.
        /// </summary>
        [FriendlyName("Pole zmiennoprzecinkowe 1")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.DecimalField1),
            IsVisibleByDefault = false)]
        public string DecimalField1 { get; set; }

        [FriendlyName("Pole zmiennoprzecinkowe 2")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.DecimalField2),
            IsVisibleByDefault = false)]
        public string DecimalField2 { get; set; }

        [FriendlyName("Pole zmiennoprzecinkowe 3")]
        [AdminObjectTableColumn(
            CanOrder = true,
            FilterPropertyName = nameof(AdminBetaEmployeeTableFilter.DecimalField3),
            IsVisibleByDefault = false)]
        public string DecimalField3 { get; set; }
    }
}
