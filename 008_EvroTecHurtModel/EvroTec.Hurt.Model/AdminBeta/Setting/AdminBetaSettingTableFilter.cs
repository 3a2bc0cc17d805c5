using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
namespace EvroTec.Hurt.Model.AdminBeta.Setting
{
    /// <summary>
    /// Filtry do tabeli z ustawieniami
    /// </summary>
    [FriendlyName("Konfiguracja")]
    public class AdminBetaSettingTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Id
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Id { get; set; }

        /// <summary>
        /// Grupa ustawienia
        /// </summary>
        [FriendlyName("Grupa")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/setting/group/dictionary")]
        public SettingGroup? SettingGroup { get; set; }

        /// <summary>
        /// Opis
        /// </summary>
        [FriendlyName("Opis")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Description { get; set; }

        /// <summary>
        /// Wartość
        /// </summary>
        [FriendlyName("Wartość")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Value { get; set; }

        /// <summary>
        /// Poprzednia wartość
        /// </summary>
        [FriendlyName("Poprzednia wartość")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string PreviousValue { get; set; }

        /// <summary>
        /// Wartość domyślna
        /// </summary>
        [FriendlyName("Wartość domyślna")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string DefaultValue { get; set; }

        /// <summary>
        /// Czy wartość jest inna niż domyślna
        /// </summary>
        [FriendlyName("Wartość inna niż domyślna")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? ValueDiffersFromDefault { get; set; }
    }

}
