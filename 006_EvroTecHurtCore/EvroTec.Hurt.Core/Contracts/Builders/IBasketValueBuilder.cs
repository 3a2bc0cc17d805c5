/*
 * Contract for computing values derived from a basket's items and delivery, such as weight,
 * volume, currency, VAT, net and gross totals with and without discount, and per-product
 * quantities. Each method stores its result on the KoszykBll it receives. Only the two delivery
 * methods also take the basket's client.
 */
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Builders
{
    /// <summary>
    /// Wylicza wartości koszyka: wagę, objętość, walutę, sumy netto/brutto/VAT, koszt dostawy i ilości produktów.
    /// </summary>
    public interface IBasketValueBuilder
    {
        void TotalWeight(KoszykBll basket);

        void TotalVolume(KoszykBll basket);

        void BasketCurrency(KoszykBll basket);

        void TotalVatValueWithDiscount(KoszykBll basket);

        void TotalWholesaleNetValueWithDiscount(KoszykBll basket);

        void TotalWholesaleNetValueWithoutDiscount(KoszykBll basket);

        void TotalWholesaleGrossValueWithDiscount(KoszykBll basket);

        void TotalWholesaleGrossValueWithoutDiscount(KoszykBll basket);

        void DeliveryNetValue(KoszykBll basket, IKlient basketClient);

        void DeliveryGrossValue(KoszykBll basket, IKlient basketClient);

        void TotalNetValue(KoszykBll basket);

        void TotalGrossValue(KoszykBll basket);

        void ProductsIdsVsQuantities(KoszykBll basket);
    }
}
