using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model.AdminBeta.Translation
{
    /// <summary>
    /// Filtry do tabeli z tłumaczeniami
    /// </summary>
    [FriendlyName("Tłumaczenia")]
    public class AdminBetaTranslationPhraseTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Miejsce frazy
        /// </summary>
        [FriendlyName("Miejsce frazy")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/translationPhrase/placeOfPhrase/dictionary")]
        public MiejsceFrazy[] PlaceOfThePhrases { get; set; }

        /// <summary>
        /// Fraza bazowa
        /// </summary>
        [FriendlyName("Fraza bazowa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string BasePhrase { get; set; }

        /// <summary>
        /// Fraza tłumaczona
        /// </summary>
        [FriendlyName("Fraza przetłumaczona")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TranslationValue { get; set; }
    }
}
