/*
 * Describes one row of the admin table of actions on client products. Properties marked with
 * AdminObjectTableColumn become columns, with flags for ordering and default visibility.
 * FilterPropertyName ties a column to a property of AdminBetaActionOnClientProductsTableFilter by
 * its string name. Only Id, Active and Description are linked this way, to the filter's Id,
 * IsActive and Description.
 */
using System;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ActionOnClientProducts
{
    [FriendlyName("Akcje na produktach klienta")]
    public class AdminBetaActionOnClientProductsTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("Id")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = "Id")]
        public int Id { get; set; }

        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(CanOrder = true)]
        public int ModuleOrder { get; set; }
        
        /// <summary>
        /// The column is named Active but filters through the filter's IsActive. The compiler does
        /// not check this string, so renaming that filter property means changing this value too.
        /// </summary>
        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "IsActive", CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Active { get; set; }
        
        [FriendlyName("Moduł")]
        [AdminObjectTableColumn()]
        public string ModuleDescription { get; set; }

        [FriendlyName("Opis")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Description")]
        public string Description { get; set; }

        [FriendlyName("Powód wyłączenia automatycznego")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public string AutomaticallyEndReason { get; set; }
        
        [FriendlyName("Data ostatniej modyfikacji")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false)]
        public string LastModificationDate { get; set; }
        
        /// <summary>
        /// ModuleType has no AdminObjectTableColumn attribute, so it is not marked as a column.
        /// </summary>
        public Type ModuleType { get; set; }
    }
}
