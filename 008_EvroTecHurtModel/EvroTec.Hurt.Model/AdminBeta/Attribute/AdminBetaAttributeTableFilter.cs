/*
 * Declares the fields the admin attributes table can be filtered by. Every property is nullable,
 * so a boolean or number can stay unset instead of defaulting to false or zero. Each property
 * carries a FriendlyName and an editor type from TypEdytora. Each property name here is the target
 * of a FilterPropertyName string in AdminBetaAttributeTableModel, so those strings must change
 * whenever a property is renamed.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Attribute
{
    [FriendlyName("Atrybuty")]
    public class AdminBetaAttributeTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        [FriendlyName("Symbol")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Symbol { get; set; }

        /// <summary>
        /// This is the only dictionary editor here. Its API path is given in PobieranieSlownikaApi,
        /// and the chosen value is held as a nullable TypyFitrowListyProduktow.
        /// </summary>
        [FriendlyName("Filtr listy produktów")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/attributes/productFilterTypes/dictionary")]
        public TypyFitrowListyProduktow? ProductFilterType { get; set; }

        [FriendlyName("Importuj cechy atrybutu z systemu ERP")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? ImportFeaturesFromErp { get; set; }

        /// <summary>
        /// TagDescription uses PoleTekstowe, like Name and Symbol, while the ActionOnClientProducts
        /// filter uses CzystyTekst for its Description.
        /// </summary>
        [FriendlyName("Opis dla każdej metki tego atrybutu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string TagDescription { get; set; }

        [FriendlyName("Pokazuj filtr podczas wyszukiwania według frazy")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? ShowInAppliedFiltersDuringPhraseSearch { get; set; }

        [FriendlyName("Pokazuj nazwę atrybutu jako nazwę filtra na liście produktów")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? UseNameAsProductFilterName { get; set; }

        [FriendlyName("Ukryj filtr, gdy posiada tylko jedną opcję do wybrania")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? HideIfHasSingleFeature { get; set; }

        [FriendlyName("Pokazuj na liście produktów")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? ShowOnProductList { get; set; }

        [FriendlyName("Pokazuj w plikach integracyjnych")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? ShowInIntegrationFiles { get; set; }

        [FriendlyName("Pokazuj atrybut dla niezalogowanych")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? ShowForUnloggedUsers { get; set; }
    }
}
