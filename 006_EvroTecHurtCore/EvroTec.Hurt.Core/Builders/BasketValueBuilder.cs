/*
 * Fills the totals of a basket whose items and chosen delivery are already set on it, with each
 * method writing one property. The methods depend on call order. Every amount goes through Kwota,
 * which reads BasketCurrency, so BasketCurrency must run first. DeliveryGrossValue reads
 * DeliveryNetValue. TotalNetValue and TotalGrossValue read the wholesale totals with discount and
 * the delivery values, so they must run after all of those.
 */
using System;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Builders;
using EvroTec.Hurt.Core.Contracts.Factories;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core.Builders
{
    /// <summary>
    /// Wartości koszyka jako sumy po pozycjach: z rabatem po cenie pozycji (KoszykPozycje.CenaNetto), bez rabatu po cenie
    /// hurtowej z FlatCeny; brutto ze stawki VAT produktu; waga i objętość produktu razy ilość w jednostce podstawowej;
    /// koszt dostawy z wybranego sposobu dostawy (bez niego 0). Kwoty są w walucie klienta koszyka.
    /// </summary>
    public class BasketValueBuilder : IBasketValueBuilder
    {
        private readonly IDaneDostep daneDostep;
        private readonly IRepoFactory repoFactory;
        /// <summary>
        /// Supplies the platform default currency Id used when the basket's client has none.
        /// </summary>
        private readonly IConfigBLL config;

        public BasketValueBuilder(IDaneDostep daneDostep, IRepoFactory repoFactory, IConfigBLL config)
        {
            this.daneDostep = daneDostep;
            this.repoFactory = repoFactory;
            this.config = config;
        }

        public void TotalWeight(KoszykBll basket)
        {
            // Items without a loaded product add 0, so a basket of such items weighs 0 rather than
            // failing.
            basket.TotalWeight = basket.BasketItems.Sum(x => (x.Produkt?.Waga ?? 0) * x.IloscWJednostcePodstawowej);
        }

        public void TotalVolume(KoszykBll basket)
        {
            basket.TotalVolume = basket.BasketItems.Sum(x => (x.Produkt?.Objetosc ?? 0) * x.IloscWJednostcePodstawowej);
        }

        /// <summary> Waluta klienta koszyka (Klient.WalutaId), a gdy jej nie ma - domyślna waluta platformy. </summary>
        public void BasketCurrency(KoszykBll basket)
        {
            // walutaId is 0 when the client row is missing or has no currency, and 0 selects
            // config.WalutaIDDomyslna below.
            var walutaId = daneDostep.PobierzPojedynczy<Klient>(basket.KlientId)?.WalutaId ?? 0;
            using (var repo = repoFactory.GetRepo())
            {
                // If no filtered currency matches, BasketCurrency stays null and every amount is
                // then built with a null currency name.
                basket.BasketCurrency = repo.Currency.GetFilteredCurrencies().FirstOrDefault(x => x.Id == (walutaId == 0 ? config.WalutaIDDomyslna : walutaId));
            }
        }

        public void TotalVatValueWithDiscount(KoszykBll basket)
        {
            // VAT is the difference between the items' own gross and net values, not a rate
            // applied to the total.
            basket.TotalVatValueWithDiscount = Kwota(basket, basket.BasketItems.Sum(x => x.WartoscBrutto - x.WartoscNetto));
        }

        public void TotalWholesaleNetValueWithDiscount(KoszykBll basket)
        {
            basket.TotalWholesaleNetValueWithDiscount = Kwota(basket, basket.BasketItems.Sum(x => x.WartoscNetto));
        }

        public void TotalWholesaleNetValueWithoutDiscount(KoszykBll basket)
        {
            // Each line is rounded before summing: a wholesale price of 3.335 at quantity 1 gives
            // 3.34 (midpoint away from zero), so the total can differ from rounding the raw sum
            // once.
            basket.TotalWholesaleNetValueWithoutDiscount = Kwota(basket, basket.BasketItems.Sum(x => Zaokraglij(CenaHurtowa(x) * x.IloscWJednostcePodstawowej)));
        }

        public void TotalWholesaleGrossValueWithDiscount(KoszykBll basket)
        {
            basket.TotalWholesaleGrossValueWithDiscount = Kwota(basket, basket.BasketItems.Sum(x => x.WartoscBrutto));
        }

        public void TotalWholesaleGrossValueWithoutDiscount(KoszykBll basket)
        {
            // Example: wholesale 10.00, quantity 3, VAT 23 gives 30 * 123 / 100 = 36.90. A product
            // without VAT counts at 0%.
            basket.TotalWholesaleGrossValueWithoutDiscount = Kwota(basket,
                basket.BasketItems.Sum(x => Zaokraglij(CenaHurtowa(x) * x.IloscWJednostcePodstawowej * (100 + (x.Produkt?.Vat ?? 0)) / 100)));
        }

        public void DeliveryNetValue(KoszykBll basket, IKlient basketClient)
        {
            // The price comes from the delivery rule itself, which is given the client and the
            // whole basket.
            basket.DeliveryNetValue = Kwota(basket, basket.Delivery?.WyliczCene(basketClient, basket) ?? 0);
        }

        public void DeliveryGrossValue(KoszykBll basket, IKlient basketClient)
        {
            // Needs DeliveryNetValue set first: a net of 15.00 with delivery product VAT 23 gives
            // 18.45.
            basket.DeliveryGrossValue = Kwota(basket, Zaokraglij(basket.DeliveryNetValue.Wartosc * (100 + (basket.Delivery?.ProduktDostawy?.Vat ?? 0)) / 100));
        }

        public void TotalNetValue(KoszykBll basket)
        {
            basket.TotalNetValue = Kwota(basket, basket.TotalWholesaleNetValueWithDiscount.Wartosc + basket.DeliveryNetValue.Wartosc);
        }

        public void TotalGrossValue(KoszykBll basket)
        {
            basket.TotalGrossValue = Kwota(basket, basket.TotalWholesaleGrossValueWithDiscount.Wartosc + basket.DeliveryGrossValue.Wartosc);
        }

        /// <summary> Ilość każdego produktu w koszyku (suma ilości jego pozycji). </summary>
        public void ProductsIdsVsQuantities(KoszykBll basket)
        {
            // Sums Ilosc, not IloscWJednostcePodstawowej, so lines of one product in different
            // units add their entered quantities as they are.
            basket.ProductsIdsVsQuantities = basket.BasketItems.GroupBy(x => x.ProduktId).ToDictionary(x => x.Key, x => x.Sum(y => y.Ilosc));
        }

        private static decimal CenaHurtowa(KoszykPozycje pozycja) => pozycja.Produkt?.FlatCeny?.CenaHurtowaNetto?.Wartosc ?? 0;

        private static decimal Zaokraglij(decimal kwota) => Math.Round(kwota, 2, MidpointRounding.AwayFromZero);

        private static WartoscLiczbowa Kwota(KoszykBll basket, decimal wartosc) => new WartoscLiczbowa(wartosc, basket.BasketCurrency?.NameB2B);
    }
}
