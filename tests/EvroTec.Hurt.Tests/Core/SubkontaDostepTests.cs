/*
 * Unit tests for SubkontaDostep, covering sub-account basket limits, acceptance templates,
 * acceptance levels and cost centres. Every collaborator is a FakeItEasy fake, and the four kept
 * in fields are configured per test. The Klient helper builds a fake sub-account with Id 1 whose
 * main account is 9, which is why the providers are set up for account 9. Each test passes fake
 * clients and baskets directly to the method under test.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.AcceptanceTemplate;
using EvroTec.Hurt.Core.Contracts.Providers.SubAccount;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Modele;
using EvroTec.Hurt.Model.TypeConverter;
using FakeItEasy;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    public class SubkontaDostepTests
    {
        /// <summary>
        /// These fields are kept for per-test setup; the other constructor dependencies are
        /// unconfigured fakes.
        /// </summary>
        private readonly IDaneDostep dane = A.Fake<IDaneDostep>();
        private readonly IAcceptanceTemplateProvider szablony = A.Fake<IAcceptanceTemplateProvider>();
        private readonly ISubAccountGroupProvider grupy = A.Fake<ISubAccountGroupProvider>();
        private readonly ICostCenterProvider miejscaKosztow = A.Fake<ICostCenterProvider>();
        private readonly SubkontaDostep subkonta;

        public SubkontaDostepTests()
        {
            subkonta = new SubkontaDostep(A.Fake<IStatystyki>(), A.Fake<IClientManager>(), dane, A.Fake<ICacheBll>(), A.Fake<IConfigBLL>(),
                szablony, A.Fake<IAcceptanceTemplateLevelProvider>(), miejscaKosztow, grupy);
        }

        /// <summary>
        /// Builds a fake client. Without a limit, Limity stays null, meaning the client has no
        /// limits at all.
        /// </summary>
        private static IKlient Klient(decimal? limit = null, int? szablonPrzekroczony = null, int? grupa = null, int[] miejsca = null)
        {
            var klient = A.Fake<IKlient>();
            A.CallTo(() => klient.Id).Returns(1L);
            A.CallTo(() => klient.Subkonta_GlowneKontoNadrzedneId).Returns(9L);
            A.CallTo(() => klient.Subkonto_SzablonAkceptacjiPrzekrocznyLimitId).Returns(szablonPrzekroczony);
            A.CallTo(() => klient.Subkonto_SubkontoGrupaId).Returns(grupa);
            A.CallTo(() => klient.Subkonto_MiejsceKosztowId).Returns(miejsca);
            ILimityKlienta limity = null;
            if (limit.HasValue)
            {
                limity = A.Fake<ILimityKlienta>();
                // The limit is given in net price.
                A.CallTo(() => limity.TypCeny).Returns(TypCeny.NetCena);
                A.CallTo(() => limity.LimitDoWykorzystania).Returns(limit.Value);
            }
            klient.Limity = limity;
            return klient;
        }

        /// <summary>
        /// Gross is net times 1.23; for example, 90 net gives 110.7 gross.
        /// </summary>
        private static KoszykBll Koszyk(decimal netto) => new KoszykBll { KlientId = 1, TotalNetValue = new WartoscLiczbowa(netto, "PLN"), TotalGrossValue = new WartoscLiczbowa(netto * 1.23m, "PLN") };

        [Fact]
        public void BasketOverTheLimitCanBeFinalizedOnlyThroughAnAcceptanceTemplate()
        {
            // Template 5 exists for main account 9.
            A.CallTo(() => szablony.GetAcceptanceTemplate(5, 9)).Returns(new SzablonAkceptacji { Id = 5 });

            // 90 net stays under the 100 limit even though its gross of 110.7 would not, so net is
            // what gets compared, in line with the limit's price type.
            Assert.False(subkonta.PrzekroczoneLimityKoszyka(Koszyk(90), Klient(limit: 100)));
            Assert.True(subkonta.MoznaFinalizowacKoszykPrzezLimity(Koszyk(90), Klient(limit: 100)));
            // A client without limits can finalize any amount.
            Assert.True(subkonta.MoznaFinalizowacKoszykPrzezLimity(Koszyk(500), Klient()));
            // 150 is over the limit of 100 and no template is set, so the basket is blocked.
            Assert.False(subkonta.MoznaFinalizowacKoszykPrzezLimity(Koszyk(150), Klient(limit: 100)));
            // The same basket can go on once template 5 is set for over-limit baskets.
            Assert.True(subkonta.MoznaFinalizowacKoszykPrzezLimity(Koszyk(150), Klient(limit: 100, szablonPrzekroczony: 5)));
        }

        [Fact]
        public void AcceptanceTemplateFallsBackToTheSubAccountGroup()
        {
            // The client has no template of its own; group 3 of main account 9 points to template
            // 7.
            A.CallTo(() => grupy.GetSubAccountGroup(3, 9)).Returns(new SubkontoGrupa { Id = 3, SzablonAkceptacjiPrzekrocznyLimitId = 7 });
            A.CallTo(() => szablony.GetAcceptanceTemplate(7, 9)).Returns(new SzablonAkceptacji { Id = 7 });

            Assert.Equal(7, subkonta.PobierzSzablonAkceptacji(Klient(grupa: 3), true).Id);
            // With false as the second argument, the same client gets no template.
            Assert.Null(subkonta.PobierzSzablonAkceptacji(Klient(grupa: 3), false));
        }

        [Fact]
        public void NextAcceptanceLevelFollowsTheLevelNumber()
        {
            // Level 10 is Poziom 1 and level 11 is Poziom 2.
            var poziomy = new Dictionary<int, SzablonAkceptacjiPoziomy>
            {
                { 10, new SzablonAkceptacjiPoziomy { Id = 10, Poziom = 1 } },
                { 11, new SzablonAkceptacjiPoziomy { Id = 11, Poziom = 2 } }
            };
            SzablonAkceptacjiPoziomy poziom = null;

            // From level 10 the next level is 11, returned through ref.
            Assert.True(subkonta.PobierzKolejnyPoziomAkceptacji(10, ref poziom, poziomy));
            Assert.Equal(11, poziom.Id);
            // No Poziom 3 exists, so level 11 has no successor.
            Assert.False(subkonta.PobierzKolejnyPoziomAkceptacji(11, ref poziom, poziomy));
            poziomy.Remove(11);
            // Once 11 is removed, level 10 has no successor either.
            Assert.False(subkonta.PobierzKolejnyPoziomAkceptacji(10, ref poziom, poziomy));
        }

        [Fact]
        public void CostCentresOfTheSubAccountNarrowThoseOfTheMainAccount()
        {
            // Main account 9 has cost centres 1 (A) and 2 (B).
            A.CallTo(() => miejscaKosztow.GetCostCenters(9)).Returns(new[] { new MiejsceKosztow { Id = 1, Nazwa = "A" }, new MiejsceKosztow { Id = 2, Nazwa = "B" } });

            // A sub-account limited to centre 2 gets only that centre, as an id-to-name map.
            Assert.Equal(new Dictionary<int, string> { { 2, "B" } }, subkonta.PobierzDostepneMiejscaKosztow(Klient(miejsca: new[] { 2 })));
            // Centre 5 is not one of the main account's centres, so the result holds both of the
            // main account's centres.
            Assert.Equal(2, subkonta.PobierzDostepneMiejscaKosztow(Klient(miejsca: new[] { 5 })).Count);
            // With no sub-account list, all of the main account's centres are returned.
            Assert.Equal(2, subkonta.PobierzDostepneMiejscaKosztow(Klient()).Count);

            A.CallTo(() => miejscaKosztow.GetCostCenters(9)).Returns(new MiejsceKosztow[0]);
            // When the main account has no centres, the result is null, not an empty dictionary.
            Assert.Null(subkonta.PobierzDostepneMiejscaKosztow(Klient()));
        }

        [Fact]
        public void BasketsAwaitingAcceptanceAreCountedOverTheClientsLevels()
        {
            // The fakes ignore the filter arguments and always return these lists: level 10 lists
            // clients 5 and 6, level 11 lists client 7.
            A.CallTo(() => dane.Pobierz<SzablonAkceptacjiPoziomy>(A<IKlient>._, A<Expression<Func<SzablonAkceptacjiPoziomy, bool>>>._, A<object>._, A<IEvrotecHelper>._))
                .Returns(new List<SzablonAkceptacjiPoziomy> { new SzablonAkceptacjiPoziomy { Id = 10, Klienci = new long[] { 5, 6 } }, new SzablonAkceptacjiPoziomy { Id = 11, Klienci = new long[] { 7 } } });
            // Baskets 1 and 2 wait at level 10, and basket 3 at level 11.
            A.CallTo(() => dane.Pobierz<AkceptacjaKoszykow>(A<IKlient>._, A<Expression<Func<AkceptacjaKoszykow, bool>>>._, A<object>._, A<IEvrotecHelper>._))
                .Returns(new List<AkceptacjaKoszykow> { new AkceptacjaKoszykow { KoszykId = 1, SzablonAkceptacjiPoziomyId = 10 }, new AkceptacjaKoszykow { KoszykId = 2, SzablonAkceptacjiPoziomyId = 10 }, new AkceptacjaKoszykow { KoszykId = 3, SzablonAkceptacjiPoziomyId = 11 } });

            // Client 5 belongs only to level 10, which holds two baskets.
            Assert.True(subkonta.CzyKlientMaKoszykiDoAkceptacji(5, out var ilosc));
            Assert.Equal(2, ilosc);
            // Client 8 is on no level.
            Assert.False(subkonta.CzyKlientMaKoszykiDoAkceptacji(8, out ilosc));
        }
    }
}
