using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.SynchronizationTask
{
    /// <summary>
    /// Filtry do tabeli z zadaniami
    /// </summary>
    [FriendlyName("Harmonogram synchronizacji")]
    public class AdminBetaSynchronizationTaskTableFilter : AdminBetaObjectTableFilter
    {

        /// <summary>
        /// Id zadania
        /// </summary>
        [FriendlyName("Id")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// Nazwa zadania w systemie
        /// </summary>
        [FriendlyName("Zadanie")]
        [WymuszonyTypEdytora(TypEdytora.CzystyTekst)]
        public string TaskName { get; set; }


        /// <summary>
        /// Status aktywności
        /// </summary>
        [FriendlyName("Aktywne")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? IsActive { get; set; }

        /// <summary>
        /// Data rozpoczęcia ostatniego działania wg przedziału
        /// </summary>
        [FriendlyName("Data startowa ostatniego działania")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string LastTimeStart { get; set; }
        /// <summary>
        /// Data zakończenia ostatniego działania wg przedziału
        /// </summary>
        [FriendlyName("Data końcowa ostatniego działania")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string LastTimeEnd { get; set; }

        /// <summary>
        /// Czy zadanie będzie można uruchomić teraz
        /// </summary>
        [FriendlyName("Może być uruchomione teraz")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? CanBeRunnedNow { get; set; }


    }

}
