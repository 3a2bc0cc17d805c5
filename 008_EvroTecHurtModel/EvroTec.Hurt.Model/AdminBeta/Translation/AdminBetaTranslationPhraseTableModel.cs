using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
namespace EvroTec.Hurt.Model.AdminBeta.Translation
{
    /// <summary>
    /// Model przetłumaczonej frazy do tabeli w panelu administracyjnym
    /// </summary>
    [FriendlyName("Tłumaczenia")]
    public class AdminBetaTranslationPhraseTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Miejsce frazy
        /// </summary>
        [FriendlyName("Miejsce frazy")]
        [AdminObjectTableColumn(CanOrder = false, FilterPropertyName = nameof(AdminBetaTranslationPhraseTableFilter.PlaceOfThePhrases))]
        public string PlaceOfThePhrase { get; set; }

        /// <summary>
        /// Fraza bazowa
        /// </summary>
        [FriendlyName("Fraza bazowa")]
        [AdminObjectTableColumn(CanOrder = false, FilterPropertyName = nameof(AdminBetaTranslationPhraseTableFilter.BasePhrase))]
        public string BasePhrases { get; set; }

        /// <summary>
        /// Fraza przetłumaczona
        /// </summary>
        [FriendlyName("Fraza przetłumaczona")]
        [AdminObjectTableColumn(CanOrder = false, InlineEditPropertyName = nameof(TranslationValue),FilterPropertyName = nameof(TranslationValue))]
        public string TranslationValue { get; set; }

        /// <summary>
        /// Id frazy do tłumaczenia
        /// </summary>
        public long PhraseId { get; set; }

        /// <summary>
        /// Id wybranego języka na liście
        /// </summary>
        public int LanguageId { get; set; }
    }
}
