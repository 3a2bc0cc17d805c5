/*
 * Unit tests for two points rules built directly, without a database: a rounding rule applied to a
 * points total and a selected-products condition checked against single document lines.
 */
using EvroTec.Hurt.Core.BLL.RegulyPunktowe;
using EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Enums;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    public class RegulyPunktoweTests
    {
        [Theory]
        [InlineData(RodzajZaokraglania.ZaokraglanieWDol, 1, 12.39, 12.3)]
        [InlineData(RodzajZaokraglania.Math_Round_AwayFromZero, 1, 12.31, 12.4)]
        [InlineData(RodzajZaokraglania.Math_Round_AwayFromZero, 0, 12, 12)]
        public void Zaokraglanie_WDolAlboOdZera(RodzajZaokraglania rodzaj, int precyzja, double punkty, double oczekiwane)
        {
            var regula = new RoundingPointsRule { RoundType = rodzaj, Precision = precyzja };

            // The document argument is null, so only the points value drives the result.
            Assert.Equal((decimal)oczekiwane, regula.ExecuteActionsOnDocumentPoints(null, (decimal)punkty));
        }

        [Fact]
        public void WybraneProdukty_ProduktZListyZMinimalnaIlosciaIOdwrotnie()
        {
            var warunek = new WybraneProduktyPunkty { IdProduktow = new long[] { 5 }, WymaganaIlosc = 2 };

            Assert.True(warunek.SpelniaWarunek(new DocumentProductDto { ProductId = 5, Quantity = 3 }, null, null));
            Assert.False(warunek.SpelniaWarunek(new DocumentProductDto { ProductId = 5, Quantity = 1 }, null, null));
            // With NIE_JEST a product outside the list, product 6, satisfies the condition.
            warunek.Relacja = RelacjaJestNieJest.NIE_JEST;
            Assert.True(warunek.SpelniaWarunek(new DocumentProductDto { ProductId = 6, Quantity = 3 }, null, null));
            warunek.ConsideredProducts.Clear(); // bez wybranych typów pozycji żaden produkt nie spełnia warunku
            Assert.False(warunek.SpelniaWarunek(new DocumentProductDto { ProductId = 6, Quantity = 3 }, null, null));

            // A negative required quantity yields exactly one validation message.
            warunek.WymaganaIlosc = -1;
            Assert.Single(warunek.TestPoprawnosci());
        }
    }
}
