using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Unit
{
    /// <summary>
    /// Model jednostki miary do tabeli obiektów
    /// </summary>
    [FriendlyName("Jednostki")]
    public class AdminBetaUnitTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public long Id { get; set; }

        /// <summary>
        /// Pełna nazwa
        /// </summary>
        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Name))]
        public string Name { get; set; }

        /// <summary>
        /// Status aktywności
        /// </summary>
        [FriendlyName("Aktywna")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(IsActive), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Status ilości całkowitych
        /// </summary>
        [FriendlyName("Całkowitoliczbowa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(IsInteger), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool IsInteger { get; set; }

        /// <summary>
        /// Ilość miejsc po przecinku
        /// </summary>
        [FriendlyName("Zaokrąglenie")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Round))]
        public int Round { get; set; }
    }
}
