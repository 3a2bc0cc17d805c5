using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Setting
{
    /// <summary>
    /// Model ustawienia do tabeli obiektów
    /// </summary>
    [FriendlyName("Konfiguracja")]
    public class AdminBetaSettingTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id ustawienia
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public string Id { get; set; }
        /// <summary>
        /// Grupa ustawienia
        /// </summary>
        [FriendlyName("Grupa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(SettingGroup))]
        public string SettingGroupFriendlyName { get; set; }
        /// <summary>
        /// Grupa ustawienia
        /// </summary>
        public SettingGroup? SettingGroup { get; set; }
        /// <summary>
        /// Opis ustawienia
        /// </summary>
        [FriendlyName("Opis")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Description))]
        public string Description { get; set; }
        /// <summary>
        /// Wartość ustawienia
        /// </summary>
        [FriendlyName("Wartość")]
        [AdminObjectTableColumn(FilterPropertyName = nameof(Value), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.SettingValue)]
        public object Value { get; set; }
        /// <summary>
        /// Wartość ustawienia w formacie obiektu
        /// </summary>
        public string ValueSerialized { get; set; }
        /// <summary>
        /// Wartość domyślna ustawienia
        /// </summary>
        [FriendlyName("Wartość domyślna")]
        [AdminObjectTableColumn(FilterPropertyName = nameof(DefaultValue), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.SettingValue)]
        public object DefaultValue { get; set; }
        /// <summary>
        /// Wartość domyślna ustawienia w serializowanym formacie
        /// </summary>
        public string DefaultValueSerialized { get; set; }
        /// <summary>
        /// Poprzednia wartość ustawienia
        /// </summary>
        [FriendlyName("Poprzednia wartość")]
        [AdminObjectTableColumn(IsVisibleByDefault =false, FilterPropertyName = nameof(PreviousValue), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.SettingValue)]
        public object PreviousValue { get; set; }
        /// <summary>
        /// Poprzednia wartość ustawienia w serializowanym formacje
        /// </summary>
        public string PreviousValueSerialized { get; set; }
        /// <summary>
        /// Czy jest wymagana wartość ale nie została wypełniona
        /// </summary>
        public bool IsRequiredButNoValue { get; set; }
        /// <summary>
        /// Czy wartość powinna zostać pokazana w tabeli
        /// </summary>
        public bool ShouldShowValueInTableCell { get; set; }
    }
}
