using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;

using System.ComponentModel.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model.AdminBeta.Report
{
    /// <summary>
    /// Filtry do tabeli z raportami
    /// </summary>
    [FriendlyName("Raporty")]
    public class AdminBetaReportTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Id
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        /// <summary>
        /// Nazwa
        /// </summary>
        [FriendlyName("Nazwa raportu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Pole aktywność
        /// </summary>
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Active { get; set; }

    }
}
