/*
 * Lists the filter fields for the product category group admin table. Each nullable or string
 * property is one field with a FriendlyName label and an editor kind set by WymuszonyTypEdytora.
 * Dictionary fields also name where their choices come from: an API path, an enum type, or a type
 * given by name in a string. The group table model refers to these properties by name in its
 * FilterPropertyName strings, so renames here must be carried over there.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ProductCategoryGroup
{
    [FriendlyName("Grupy kategorii produktów")]
    public class AdminBetaProductCategoryGroupTableFilter : AdminBetaObjectTableFilter
    {

        [FriendlyName("ID")]
        [WymuszonyTypEdytora(Enums.TypEdytora.Liczba)]
        public int? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        [FriendlyName("Kolejność")]
        [WymuszonyTypEdytora(Enums.TypEdytora.Liczba)]
        public int? GroupOrder { get; set; }

        [FriendlyName("Widoczna")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleBool)]
        public bool? IsVisible { get; set; }

        [FriendlyName("Producencka")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleBool)]
        public bool? IsProducerGroup { get; set; }

        [FriendlyName("Parsy budowy kategorii")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleTekstowe)]
        public string Parsy { get; set; }

        /// <summary>
        /// Draws its choices from the product category group dictionary path, the same one the
        /// category filter's GroupId uses.
        /// </summary>
        [FriendlyName("Grupuj po")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/productCategoryGroup/dictionary")]
        public int? ComplementaryGroupId { get; set; }

        /// <summary>
        /// Typed by the AccesLevel enum, spelled as declared, while the model's AccessLevel column
        /// is a plain string.
        /// </summary>
        [FriendlyName("Dostęp")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(AccesLevel))]
        public AccesLevel? AccessLevel { get; set; }

        [FriendlyName("Opis zbiorczy")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleTekstowe)]
        public string CollectiveDescription { get; set; }

        [FriendlyName("Grupuj wyniki szukania według tej grupy")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleBool)]
        public bool? GroupSearchResults { get; set; }

        [FriendlyName("Pomijaj produkty tej grupy w szukaniu")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleBool)]
        public bool? SkipProductsInSearch { get; set; }

        /// <summary>
        /// The dictionary source is an assembly-qualified type name inside a string (type, then
        /// assembly), so renaming or moving that type is not caught at compile time; the next field
        /// uses the same string.
        /// </summary>
        [FriendlyName("Symbol treści z szablonem opisu grupy")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownika("EvroTec.Hurt.Core.Helper.Slowniki.SlownikTresciSystemowych,EvroTec.Hurt.Core")]
        public long? GroupDescriptionContentId { get; set; }

        [FriendlyName("Szablon opisu podkategorii nad produktami")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownika("EvroTec.Hurt.Core.Helper.Slowniki.SlownikTresciSystemowych,EvroTec.Hurt.Core")]
        public long? CategoryDescriptionContentId { get; set; }

        /// <summary>
        /// Unlike the two fields above, this holds a string rather than a long id and names a
        /// different type as its source.
        /// </summary>
        [FriendlyName("Szablon listy produktów")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownika("EvroTec.Hurt.Core.Helper.SlownikWidokowListyProduktow,EvroTec.Hurt.Core")]
        public string DisplayTemplate { get; set; }
    }
}
