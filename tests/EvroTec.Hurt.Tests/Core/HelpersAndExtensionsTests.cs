/*
 * Tests Core helpers and extensions: EvrotecRound, a discount-to-string extension that reads its
 * decimal places from IConfigBLL through the global Resolver, AndExtension and OrExtension on
 * expressions with different parameter names, and the WartoscHelper checks that add messages to a
 * list passed by ref. The discount test swaps the global resolver and the thread culture, and puts
 * both back in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading;
using System.Web.Http.Dependencies;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.RozszerzeniaKlas;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using FakeItEasy;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so tests in this collection never
    /// run while the global resolver is replaced.
    /// </summary>
    [Collection("Resolver")]
    public class HelpersAndExtensionsTests
    {
        /// <summary>
        /// Answers only IConfigBLL, gives null for every other type and nothing from GetServices,
        /// and acts as its own scope. Dispose does nothing.
        /// </summary>
        private class ResolverKonfiguracji : IDependencyResolver
        {
            private readonly IConfigBLL konfiguracja;

            public ResolverKonfiguracji(IConfigBLL konfiguracja)
            {
                this.konfiguracja = konfiguracja;
            }

            public object GetService(Type serviceType) => serviceType == typeof(IConfigBLL) ? konfiguracja : null;

            public IEnumerable<object> GetServices(Type serviceType) => new object[0];

            public IDependencyScope BeginScope() => this;

            public void Dispose()
            {
            }
        }

        /// <summary>
        /// AwayFromZero to 2 places turns 1.231 into 1.24, so any remainder rounds up. 1.23 is
        /// kept. ZaokraglanieWDol cuts 1.239 down to 1.23.
        /// </summary>
        [Theory]
        [InlineData(1.231, RodzajZaokraglania.Math_Round_AwayFromZero, 1.24)]
        [InlineData(1.23, RodzajZaokraglania.Math_Round_AwayFromZero, 1.23)]
        [InlineData(1.239, RodzajZaokraglania.ZaokraglanieWDol, 1.23)]
        public void EvrotecRoundTruncatesOrRoundsAwayFromZero(decimal wartosc, RodzajZaokraglania rodzaj, decimal oczekiwana)
        {
            Assert.Equal(oczekiwana, wartosc.EvrotecRound(2, rodzaj));
        }

        [Fact]
        public void DiscountStringUsesTheConfiguredDecimalPlaces()
        {
            var konfiguracja = A.Fake<IConfigBLL>();
            A.CallTo(() => konfiguracja.RabatZaokraglacDoIluMiejsc).Returns(3);
            // The current resolver and culture are saved so that finally can restore them for
            // later tests.
            var poprzedni = Resolver.GetCurrentResolver();
            var kultura = Thread.CurrentThread.CurrentCulture;
            try
            {
                Resolver.SetResolver(new ResolverKonfiguracji(konfiguracja));
                // The invariant culture makes the decimal separator '.', which the expected
                // strings use.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // With 3 places from the fake, 15.68 is written as "15.680%", and a given suffix
                // takes the place of %.
                Assert.Equal("15.680%", 15.68m.DoRabatStringZZaokragleniemZKonfiguracji());
                Assert.Equal("2.500 zł", 2.5m.DoRabatStringZZaokragleniemZKonfiguracji(" zł"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
                Resolver.SetResolver(poprzedni);
            }
        }

        [Fact]
        public void ExpressionsOfDifferentParametersComposeWithAndAndOr()
        {
            // The three lambdas use different parameter names, x, y and z.
            Expression<Func<int, bool>> wiekszeOdDwoch = x => x > 2;
            Expression<Func<int, bool>> mniejszeOdPieciu = y => y < 5;
            Expression<Func<int, bool>> rowneDziesiec = z => z == 10;

            var oba = wiekszeOdDwoch.AndExtension(mniejszeOdPieciu).Compile();
            var ktores = wiekszeOdDwoch.OrExtension(rowneDziesiec);

            Assert.True(oba(3));
            Assert.False(oba(6));
            // The combined expression keeps a single parameter, which both sides then use.
            Assert.Single(ktores.Parameters);
            Assert.True(ktores.Compile()(10));
            Assert.False(ktores.Compile()(1));
        }

        [Fact]
        public void ValueChecksCollectMessagesForInvalidValues()
        {
            var bledy = new List<string>();

            // Passing checks add nothing to bledy, and failing ones add one message each, in call
            // order.
            Assert.True(WartoscHelper.SprawdzCzyWiekszaOdZera(1m, "Cena", ref bledy));
            Assert.False(WartoscHelper.SprawdzCzyWiekszaOdZera(0, "Ilość", ref bledy));
            Assert.True(WartoscHelper.SprawdzCzyWiekszaLubRownaZero(0m, "Rabat", ref bledy));
            Assert.False(WartoscHelper.SprawdzCzyWiekszaLubRownaZero(-1m, "Rabat", ref bledy));

            Assert.Equal(new[] { "Wartość pola Ilość musi być większa od 0", "Wartość pola Rabat musi być większa lub równa 0" }, bledy);
        }

        [Fact]
        public void RangeCheckAcceptsMissingOrOrderedBoundsOnly()
        {
            var bledy = new List<string>();

            // A missing bound passes and equal bounds pass. From 5 to 3 fails, and the message
            // uses the names given, Od and Do.
            Assert.True(WartoscHelper.SprawdzPrzedzial((decimal?)null, 3m, ref bledy));
            Assert.True(WartoscHelper.SprawdzPrzedzial(3, 3, ref bledy));
            Assert.False(WartoscHelper.SprawdzPrzedzial(5, 3, ref bledy, "Od", "Do"));

            Assert.Equal(new[] { "Do nie może być mniejsza od Od" }, bledy);
        }
    }
}
