/*
 * Tests BasketProductQuantityCheckService.SprawdzIlosc, which takes a product, a unit id and a
 * requested quantity and returns the quantity the basket accepts. Every case builds its product
 * through Produkt, so unit 1 is always the base unit and unit 2 is a carton of 12. The assertions
 * pin down several rules: rounding up to the unit's decimal places, a minimum that applies only to
 * the base unit, rounding to whole bulk packages after that minimum, a cap, and exceptions for
 * products that lack units or a package size.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Exceptions;
using EvroTec.Hurt.Model;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    public class BasketQuantityCheckTests
    {
        /// <summary>
        /// One instance serves every test, and the tests only call SprawdzIlosc on it.
        /// </summary>
        private static readonly BasketProductQuantityCheckService Serwis = new BasketProductQuantityCheckService();

        /// <summary>
        /// With the defaults the product has no minimum, its base unit has zero decimal places and
        /// no bulk package is required. Only the base unit's decimal places come from the
        /// arguments; the carton always has factor 12 and no decimals.
        /// </summary>
        private static ProduktKlienta Produkt(decimal iloscMinimalna = 0, int miejsca = 0, bool wymaganeOz = false, decimal? oz = null)
        {
            var sztuka = new JednostkaProduktu { Id = 1, Przelicznik = 1, Zaokraglenie = miejsca };
            var karton = new JednostkaProduktu { Id = 2, Przelicznik = 12, Zaokraglenie = 0 };
            return new ProduktKlienta
            {
                Id = 7,
                Jednostki = new List<JednostkaProduktu> { sztuka, karton },
                JednostkaPodstawowa = sztuka,
                IloscMinimalna = iloscMinimalna,
                WymaganeOz = wymaganeOz,
                OpZbiorczeIloscWOpakowaniu = oz
            };
        }

        /// <summary>
        /// The quantity is rounded up, not to the nearest value. With 0 places, 2.3 becomes 3. With
        /// 2 places, 2.301 becomes 2.31, where nearest rounding would give 2.30. A value already on
        /// the grid, such as 2.31, is kept.
        /// </summary>
        [Theory]
        [InlineData(0, 2.3, 3)]
        [InlineData(2, 2.301, 2.31)]
        [InlineData(2, 2.31, 2.31)]
        public void QuantityIsRoundedUpToTheUnitsDecimalPlaces(int miejsca, decimal ilosc, decimal oczekiwana)
        {
            Assert.Equal(oczekiwana, Serwis.SprawdzIlosc(Produkt(miejsca: miejsca), 1, ilosc));
        }

        [Fact]
        public void MinimumLogisticQuantityAppliesOnlyToTheBaseUnitAndNonZeroQuantities()
        {
            // A minimum of 5 lifts 2 to 5 and leaves 8 as it is. A quantity of 0 stays 0, and a
            // quantity in unit 2 (the carton) stays 2.
            var produkt = Produkt(iloscMinimalna: 5);

            Assert.Equal(5, Serwis.SprawdzIlosc(produkt, 1, 2));
            Assert.Equal(8, Serwis.SprawdzIlosc(produkt, 1, 8));
            Assert.Equal(0, Serwis.SprawdzIlosc(produkt, 1, 0));
            Assert.Equal(2, Serwis.SprawdzIlosc(produkt, 2, 2));
        }

        [Fact]
        public void BulkPackageRoundsUpToWholePackagesAfterTheMinimum()
        {
            // With a package of 6, 7 goes up to the next multiple, 12, and 12 stays. With a
            // minimum of 5, 1 is first lifted to 5 and then rounded to 6, so the minimum comes
            // before package rounding. Unit 2 is left at 3.
            Assert.Equal(12, Serwis.SprawdzIlosc(Produkt(wymaganeOz: true, oz: 6), 1, 7));
            Assert.Equal(12, Serwis.SprawdzIlosc(Produkt(wymaganeOz: true, oz: 6), 1, 12));
            Assert.Equal(6, Serwis.SprawdzIlosc(Produkt(iloscMinimalna: 5, wymaganeOz: true, oz: 6), 1, 1));
            Assert.Equal(3, Serwis.SprawdzIlosc(Produkt(wymaganeOz: true, oz: 6), 2, 3));
        }

        [Fact]
        public void QuantityIsCappedAt999999()
        {
            // 5,000,000 comes back as 999999.
            Assert.Equal(999999, Serwis.SprawdzIlosc(Produkt(), 1, 5000000));
        }

        [Fact]
        public void MissingUnitsOrBulkPackageSizeAreErrors()
        {
            // An empty unit list, a required bulk package with no size, and a package size of 0
            // each throw ExceptionKoszykiDostep.
            var bezJednostek = Produkt();
            bezJednostek.Jednostki = new List<JednostkaProduktu>();

            Assert.Throws<ExceptionKoszykiDostep>(() => Serwis.SprawdzIlosc(bezJednostek, 1, 1));
            Assert.Throws<ExceptionKoszykiDostep>(() => Serwis.SprawdzIlosc(Produkt(wymaganeOz: true), 1, 1));
            Assert.Throws<ExceptionKoszykiDostep>(() => Serwis.SprawdzIlosc(Produkt(wymaganeOz: true, oz: 0), 1, 1));
        }
    }
}
