using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.SynchronizationTask
{
    /// <summary>
    /// Model zadania do tabeli obiektów
    /// </summary>
    [FriendlyName("Harmonogram synchronizacji")]
    public class AdminBetaSynchronizationTaskTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id
        /// </summary>
        [FriendlyName("Id")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public int Id { get; set; }

        /// <summary>
        /// Nazwa zadania w systemie
        /// </summary>
        [FriendlyName("Zadanie")]
        [AdminObjectTableColumn(FilterPropertyName = nameof(TaskName))]
        public string TaskName { get; set; }

        /// <summary>
        /// Status aktywności
        /// </summary>
        [FriendlyName("Aktywne")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(IsActive), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, InlineEditPropertyName = nameof(IsActive))]
        public bool IsActive { get; set; }

        /// <summary>
        /// Godzina, która nie może zostać przekroczona żeby zadanie zostało wykonane
        /// </summary>
        [FriendlyName("Godzina startowa")]
        [AdminObjectTableColumn(InlineEditPropertyName = nameof(CanRunFromHour))]
        public int CanRunFromHour { get; set; }

        /// <summary>
        /// Godzina, która musi zostać przekroczona żeby zadanie zostało wykonane
        /// </summary>
        [FriendlyName("Godzina końcowa")]
        [AdminObjectTableColumn(InlineEditPropertyName = nameof(CanRunToHour))]
        public int CanRunToHour { get; set; }

        /// <summary>
        /// Minuty, przez które trzeba poczekać na ponowne uruchomienie zadania
        /// </summary>
        [FriendlyName("Przerwa w minutach")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = nameof(HowManyMinutesToWaitForTheNextLaunch))]
        public int HowManyMinutesToWaitForTheNextLaunch { get; set; }

        /// <summary>
        /// Czas w sekundach od ostatniego działania
        /// </summary>
        [FriendlyName("Czas ostatniego działania")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string TimeInSecondsFromLastTimeRun { get; set; }

        /// <summary>
        /// Czas rozpoczęcia ostatniego działania
        /// </summary>
        [FriendlyName("Data startowa ostatniego działania")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(LastTimeStart), IsVisibleByDefault = false)]
        public string LastTimeStart { get; set; }

        /// <summary>
        /// Czas zakończenia ostatniego działania
        /// </summary>
        [FriendlyName("Data końcowa ostatniego działania")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(LastTimeEnd), IsVisibleByDefault = false)]
        public string LastTimeEnd { get; set; }

        /// <summary>
        /// Różnica czasu z ostatniego uruchomienia
        /// </summary>
        public TimeSpan LastTimeStartEndDiffrence { get; set; }

        /// <summary>
        /// Czy zadanie będzie można uruchomić teraz
        /// </summary>
        [FriendlyName("Może być uruchomione teraz")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(CanBeRunnedNow),IsVisibleByDefault = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool CanBeRunnedNow { get; set; }


        /// <summary>
        /// Czy zadanie zostanie uruchomione zaraz przy następnym uruchomieniu
        /// </summary>
        public bool ForceStartOnNextSync { get; set; }
    }
}
