using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Translation
{
    /// <summary>
    /// Model do edycji inline pola „Tłumaczenie” w tabeli fraz
    /// </summary>
    public class AdminBetaTranslationPhraseObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        /// <summary>
        /// Wartość tłumaczenia
        /// </summary>
        [FriendlyName("Fraza przetłumaczona")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TranslationValue { get; set; }
    }
}
