/*
 * Describes one row of the user activity history table. Each property carries a column attribute
 * whose FilterPropertyName names the matching property of AdminBetaUserActivityTableFilter. All
 * columns except Parameters are sortable through CanOrder. Some columns differ in type from their
 * filter: MainEvent is text here but an enum in the filter.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.UserActivity
{
    /// <summary>
    /// Parameters is shown with the DictionarySubtable cell editor, each key holding a list of
    /// strings, and it links to the filter's single Parameter string, whose name has no plural s.
    /// Date holds a DateTime? here, while the filter takes a date range as a string.
    /// </summary>
    [FriendlyName("Historia działań użytkowników")]
    public class AdminBetaUserActivityTableModel : AdminBetaObjectTableModel
    {
        /// <summary>
        /// ID
        /// </summary>
        [FriendlyName("ID")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public int? Id { get; set; }

        /// <summary>
        /// IP klienta
        /// </summary>
        [FriendlyName("IP klienta")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ClientIp")]
        public string ClientIp { get; set; }

        /// <summary>
        /// Email klienta
        /// </summary>
        [FriendlyName("Adres e-mail klienta")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ClientEmail")]
        public string ClientEmail { get; set; }

        /// <summary>
        /// Zdarzenie
        /// </summary>
        [FriendlyName("Zdarzenie")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "MainEvent")]
        public string MainEvent { get; set; }

        /// <summary>
        /// Data
        /// </summary>
        [FriendlyName("Data")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Date")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Parametr
        /// </summary>
        [FriendlyName("Parametr")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable, FilterPropertyName = "Parameter")]
        public Dictionary<string, List<string>> Parameters { get; set; }
    }
}
