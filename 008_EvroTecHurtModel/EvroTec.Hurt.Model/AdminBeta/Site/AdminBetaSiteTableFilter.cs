using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model.AdminBeta.Site
{
    /// <summary>
    /// Filtry do tabel z witrynami
    /// </summary>
    [FriendlyName("Witryny")]
    public class AdminBetaSiteTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Id witryny
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// Nazwa witryny
        /// </summary>
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Domeny witryny
        /// </summary>
        [FriendlyName("Domena")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Domain { get; set; }

        /// <summary>
        /// Id języka wyboru
        /// </summary>
        [FriendlyName("Domyślny język")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/language/dictionary")]
        public int? LanguageId { get; set; }

    }
}
