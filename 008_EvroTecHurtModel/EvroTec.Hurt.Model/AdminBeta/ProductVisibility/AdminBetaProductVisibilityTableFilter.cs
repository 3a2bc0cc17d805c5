/*
 * Declares the filter fields for the product visibility admin table, one nullable property per
 * field. Each id field draws its value from a dictionary: clients, products, product categories
 * and features through API paths, client categories through PobieranieSlownika_ZBazyDanych with
 * the KategoriaKlienta type, and visibility type from the TypWidocznosci enum. The visibility
 * table model names these properties in its FilterPropertyName strings.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ProductVisibility
{
    [FriendlyName("Widoczności produktów")]
    public class AdminBetaProductVisibilityTableFilter : AdminBetaObjectTableFilter
    {

        [FriendlyName("ID")]
        [WymuszonyTypEdytora(Enums.TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Typ widoczności")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(TypWidocznosci))]
        public TypWidocznosci? VisibilityType { get; set; }

        [FriendlyName("Klient")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? ClientId { get; set; }

        [FriendlyName("Kategoria klienta")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownika_ZBazyDanych(typeof(KategoriaKlienta))]
        public long? ClientCategoryId { get; set; }

        /// <summary>
        /// Unlike the other paths, this one carries a query string that lists the fields name,
        /// sign, ean and photo.
        /// </summary>
        [FriendlyName("Produkt")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/product/findProductSlownik?field=name,sign,ean,photo")]
        public long? ProductId { get; set; }

        [FriendlyName("Kategoria produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/productCategory/dictionary")]
        public long? ProductCategoryId { get; set; }

        [FriendlyName("Cecha produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/feature/dictionary")]
        public long? ProductFeatureId { get; set; }

        /// <summary>
        /// A nullable bool, so the field can stay unset as well as hold true or false.
        /// </summary>
        [FriendlyName("Synchronizowany z ERP")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Synchronized { get; set; }

    }
}
