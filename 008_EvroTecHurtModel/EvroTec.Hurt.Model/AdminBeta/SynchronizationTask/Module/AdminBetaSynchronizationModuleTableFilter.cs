using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.SynchronizationTask.Module
{
    /// <summary>
    /// Filtry do tabeli z modułami synchronizacji
    /// </summary>
    [FriendlyName("Moduły synchronizacji")]
    public class AdminBetaSynchronizationModuleTableFilter : AdminBetaObjectTableFilter
    {

        /// <summary>
        /// Id
        /// </summary>
        [FriendlyName("Id")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// Status aktywności
        /// </summary>
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? IsActive { get; set; }

        /// <summary>
        /// Opis
        /// </summary>
        [FriendlyName("Opis")]
        [WymuszonyTypEdytora(TypEdytora.CzystyTekst)]
        public string Description { get; set; }
    }
}
