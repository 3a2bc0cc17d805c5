using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.SynchronizationTask
{
    /// <summary>
    /// Model do edycji inline pól w tabeli zadań synchronizacji
    /// </summary>
    public class AdminBetaSynchronizationTaskTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        /// <summary>
        /// Status aktywności
        /// </summary>
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Godzina, która nie może zostać przekroczona żeby zadanie zostało wykonane
        /// </summary>
        [FriendlyName("Godzina startowa")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int CanRunFromHour { get; set; }

        /// <summary>
        /// Godzina, która musi zostać przekroczona żeby zadanie zostało wykonane
        /// </summary>
        [FriendlyName("Godzina końcowa")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int CanRunToHour { get; set; }

        /// <summary>
        /// Minuty, przez które trzeba poczekać na ponowne uruchomienie zadania
        /// </summary>
        [FriendlyName("Przerwa w minutach")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int HowManyMinutesToWaitForTheNextLaunch { get; set; }
    }
}
