/*
 * Describes one row of the visibility table, each property tied through FilterPropertyName to a
 * property of AdminBetaVisibilityTableFilter. The four object and parent columns are sortable.
 * ClientCategory is not sortable and is shown as a dictionary subtable whose keys map to lists of
 * strings.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Visibility
{
    /// <summary>
    /// The link to the filter is the FilterPropertyName string, not the name of the row property.
    /// For example, ParentElementId here points to the filter's ParentElementID, and the
    /// ClientCategory dictionary points to the filter's ClientCategoryId. Both strings must spell
    /// the filter property exactly.
    /// </summary>
    [FriendlyName("Widoczności")]
    public class AdminBetaVisibilityTableModel : AdminBetaObjectTableModel
    {
        /// <summary>
        /// Obiekt
        /// </summary>
        [FriendlyName("Obiekt")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Object")]
        public string Object { get; set; }

        /// <summary>
        /// ID Obiektu
        /// </summary>
        [FriendlyName("ID Obiektu")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ObjectID")]
        public long? ObjectID { get; set; }

        /// <summary>
        /// Obiekt nadrzędny
        /// </summary>
        [FriendlyName("Obiekt nadrzędny")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ParentElement")]
        public string ParentElement { get; set; }

        /// <summary>
        /// ID Obiektu nadrzędnego
        /// </summary>
        [FriendlyName("ID Obiektu nadrzędnego")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ParentElementID")]
        public long? ParentElementId { get; set; }

        /// <summary>
        /// Kategoria klienta
        /// </summary>
        [FriendlyName("Kategoria klienta")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(FilterPropertyName = "ClientCategoryId", CellDisplayEditorType = Enums.AdminBetaObjectTableCellDisplayEditor.DictionarySubtable)]
        public Dictionary<string, List<string>> ClientCategory { get; set; }
    }
}
