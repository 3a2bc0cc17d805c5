/*
 * Holds the criteria for filtering the items in a basket in the admin table, with one editor per
 * property chosen by WymuszonyTypEdytora. A product can be picked by id from a product dictionary
 * or matched by name, code, EAN or description text. Quantity is a decimal range, and both date
 * criteria are range strings.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Web.AdminBeta.RangeModel;

namespace EvroTec.Hurt.Model.AdminBeta.Basket.Items
{
    [FriendlyName("Pozycje koszyka")]
    public class AdminBetaBasketItemTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// The product dictionary comes from the given API path, whose query asks for the name,
        /// sign, ean and photo fields. ProductId and ProductName share the same label.
        /// </summary>
        [FriendlyName("Nazwa produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/product/findProductSlownik?field=name,sign,ean,photo")]
        public long? ProductId { get; set; }

        [FriendlyName("Nazwa produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ProductName { get; set; }

        [FriendlyName("Symbol produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ProductCode { get; set; }

        [FriendlyName("Kod kreskowy")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ProductEan { get; set; }

        [FriendlyName("Opis produktu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ProductDescription { get; set; }

        [FriendlyName("Ilość produktow")]
        [WymuszonyTypEdytora(TypEdytora.DecimalValueRange)]
        public AdminBetaDecimalRangeModel ProductsQuantity { get; set; }

        [FriendlyName("Data dodania pozycji")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string AddedDateRange { get; set; }

        /// <summary>
        /// AddedDateRange and ModificationDateRange carry the same label, so only the property name
        /// tells them apart.
        /// </summary>
        [FriendlyName("Data dodania pozycji")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string ModificationDateRange { get; set; }

        /// <summary>
        /// This is an array of the enum, so several item types can be chosen at once. The options
        /// come from TypPozycjiKoszyka.
        /// </summary>
        [FriendlyName("Typ pozycji")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(TypPozycjiKoszyka))]
        public TypPozycjiKoszyka[] ItemTypes { get; set; }
    }
}
