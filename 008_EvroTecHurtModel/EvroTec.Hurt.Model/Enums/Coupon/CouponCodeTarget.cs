/*
 * Four coupon enums say who may use a code, what kind of benefit it gives, what the discount
 * applies to, and how product features must match. EveryUser, PrecentageDiscount, Order and
 * AnyFeature are each 0, so each is its enum's default value.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Coupon
{
    public enum CouponCodeTarget
    {
        [FriendlyName("Kod dostępny dla wszystkich klientów")]
        EveryUser = 0,
        [FriendlyName("Kod dostępny dla klienta")]
        Client = 1,
        [FriendlyName("Kod dostępny dla klientów należących do kategorii")]
        ClientCategory = 2
    }

    public enum CouponType
    {
        [FriendlyName("Zniżka procentowa")]
        PrecentageDiscount = 0,
        [FriendlyName("Dodatkowe produkty z wymuszoną ceną")]
        AdditionalProducts = 1,
        [FriendlyName("Zniżka kwotowa")]
        ValueDiscount = 2,
    }

    public enum DiscountTarget
    {
        [FriendlyName("Stała zniżka na całe zamówienie")]
        Order = 0,
        [FriendlyName("Zniżka gradacyjna na całe zamówienie w zależności od wartości zamówienia")]
        OrderWithTierPrices = 1,
        [FriendlyName("Zniżka na wybrane produkty oraz produkty z wybranymi cechami")]
        OrderItem = 2,
        [FriendlyName("Zniżka na produkty z wybranymi cechami, z określoną ilością w koszyku")]
        OrderItemWithFeature = 3,
        [FriendlyName("Zniżka na produkty z wybranymi cechami, z określoną wartością w koszyku")]
        OrderItemWithFeatureAndValue = 4,
        /// <summary>
        /// Per its label, this target computes the discount from the price before the client
        /// discount, and it does not apply when the client's discounted price is already better.
        /// </summary>
        [FriendlyName("Zniżka na wybrane produkty oraz produkty z wybranymi cechami liczona od ceny przed rabatem (jeśli cena klienta po rabatach jest lepsza to nie działa)")]
        OrderItemBeforeClientDiscount = 5
    }

    public enum ProductFeatureMatchingMode
    {
        [FriendlyName("Produkty z dowolną podaną cechą")]
        AnyFeature = 0,
        /// <summary>
        /// AllFeatures requires a product to have every listed feature; AnyFeature needs only one.
        /// </summary>
        [FriendlyName("Tylko produkty z wszystkimi cechami")]
        AllFeatures = 1,
    }
}
