using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.SynchronizationTask.Module
{
    /// <summary>
    /// Model modułu synchronizacji do tabeli obiektów
    /// </summary>
    [FriendlyName("Moduły synchronizacji")]
    public class AdminBetaSynchronizationModuleTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id
        /// </summary>
        [FriendlyName("Id")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(Id))]
        public int Id { get; set; }

        /// <summary>
        /// Kolejność modułu w tabeli
        /// </summary>
        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(CanOrder = true)]
        public int ModuleOrder { get; set; }

        /// <summary>
        /// Status aktywności
        /// </summary>
        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaSynchronizationModuleTableFilter.IsActive), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Active { get; set; }

        /// <summary>
        /// Przyjazna nazwa modułu
        /// </summary>
        [FriendlyName("Moduł")]
        [AdminObjectTableColumn]
        public string ModuleDescription { get; set; }


        /// <summary>
        /// Opis
        /// </summary>
        [FriendlyName("Opis")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Description))]
        public string Description { get; set; }

        /// <summary>
        /// Czas w sekundach od ostatniego działania
        /// </summary>
        [FriendlyName("Czas ostatniego działania")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public string TimeInSecondsFromLastTimeRun { get; set; }

        /// <summary>
        /// Godzina startowa ustalona dla modułu
        /// </summary>
        [FriendlyName("Godzina startowa")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public int? CanWorkFrom { get; set; }

        /// <summary>
        /// Godzina końcowa ustalona dla modułu
        /// </summary>
        [FriendlyName("Godzina końcowa")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public int? CanWorkTo { get; set; }

        /// <summary>
        /// Czas rozpoczęcia ostatniego działania
        /// </summary>
        [FriendlyName("Data startowa ostatniego działania")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false)]
        public string LastRunStart { get; set; }

        /// <summary>
        /// Czas zakończenia ostatniego działania
        /// </summary>
        [FriendlyName("Data końcowa ostatniego działania")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false)]
        public string LastRunEnd { get; set; }

        /// <summary>
        /// Typ modułu w C#
        /// </summary>
        public Type ModuleType { get; set; }

        /// <summary>
        /// Czy wystąpił błąd
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// Czy moduł zostanie uruchomiony zaraz przy następnym uruchomieniu
        /// </summary>
        public bool ForceStartOnNextSync { get; set; }
    }
}
