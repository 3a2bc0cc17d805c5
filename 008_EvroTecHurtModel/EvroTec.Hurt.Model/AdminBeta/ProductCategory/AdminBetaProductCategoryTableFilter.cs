/*
 * Describes the filter fields for the product category admin table: each nullable or string
 * property is one field, labelled by FriendlyName and given an editor kind through
 * WymuszonyTypEdytora. The category table model in this namespace points its columns at these
 * properties by name in FilterPropertyName strings, so renaming a property here means updating
 * those strings too.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ProductCategory
{
    [FriendlyName("Kategorie produktów")]
    public class AdminBetaProductCategoryTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(Enums.TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        [FriendlyName("Widoczna")]
        public bool? IsVisible { get; set; }

        /// <summary>
        /// Takes its value from the same category dictionary path that ProductCategoryId uses in
        /// the visibility filter; the model shows this field as ParentCategoryName.
        /// </summary>
        [FriendlyName("Kategoria nadrzędna")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/productCategory/dictionary")]
        public long? ParentId { get; set; }

        [FriendlyName("Grupa")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/productCategoryGroup/dictionary")]
        public int? GroupId { get; set; }

        [FriendlyName("Kolejność")]
        [WymuszonyTypEdytora(Enums.TypEdytora.Liczba)]
        public int? Order { get; set; }

        [FriendlyName("Pokazuj filtry")]
        public bool? ShowFilters { get; set; }

        [FriendlyName("Pomijaj w integracji")]
        public bool? SkipIntegration { get; set; }
    }
}
