/*
 * Covers message logging, admin menu CSS classes, property dictionaries, the API DTO JSON
 * converter, slider attribute text, exception messages, a date template filter, background start
 * of an action and the static dependency resolvers. Most tests build one object and compare exact
 * strings. The last test installs a Unity-backed resolver through
 * Model.Dependency.Resolver.SetResolver, which is process-wide state. It then checks that the
 * other resolver entry points return the same registered instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web.Http.Dependencies;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.DotLiquidFilters;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces.Api;
using EvroTec.Hurt.Model.ModulyPlatformy.Harmonogram;
using EvroTec.Hurt.Model.Slowniki;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model.Web.Admin;
using Newtonsoft.Json;
using Unity;
using Xunit;
using FieldStatus = EvroTec.Hurt.Model.Api.FieldDeserializationStatus;

namespace EvroTec.Hurt.Tests.Model
{
    public class MessagesAndInfrastructureTests
    {
        [Fact]
        public void KomunikatyLog_AddsMessagesOfEachKind_AndFormatsParameters()
        {
            var log = new KomunikatyLog();
            log.Warning("w");
            log.Danger("d");
            log.Info("i");
            log.Success("s");
            // Each helper appends one message of its kind, in call order.
            Assert.Equal(new[] { KomunikatRodzaj.warning, KomunikatRodzaj.danger, KomunikatRodzaj.info, KomunikatRodzaj.success }, log.Select(x => x.Rodzaj).ToArray());
            Assert.Equal("Produkt 5: brak", new Komunikat("Produkt {0}: {1}", KomunikatRodzaj.info, 5, "brak").SformatowanaWiadomosc());
            // Without arguments the text is returned as it is, placeholder included.
            Assert.Equal("bez {0}", new Komunikat("bez {0}", KomunikatRodzaj.info).SformatowanaWiadomosc());
        }

        [Fact]
        public void ElementMenuAdmin_CssClassesDependOnChildrenAndActivity()
        {
            Assert.Equal("", new ElementMenuAdmin("a", "/a").ZwrocKlasyCssDlaElementuMenu());
            var menu = new ElementMenuAdmin("a", null, null, new List<ElementMenuAdmin> { new ElementMenuAdmin("b", "/b") });
            // Having children adds the submenu class with a trailing space; activity then appends
            // the expanded and open classes.
            Assert.Equal("nav-item-submenu ", menu.ZwrocKlasyCssDlaElementuMenu());
            menu.Aktywny = true;
            Assert.Equal("nav-item-submenu nav-item-expanded nav-item-open", menu.ZwrocKlasyCssDlaElementuMenu());
        }

        private class Zrodlo
        {
            [FriendlyName("Pierwsza liczba")]
            public int A { get; set; }
            public int B { get; set; }
            public int Pominieta { get; set; }
            public string Tekst { get; set; }
        }

        /// <summary>
        /// Lists the int properties of Zrodlo. The exclusion list is lower case yet still removes
        /// Pominieta, so names are matched without regard to case.
        /// </summary>
        private class SlownikLiczb : SlownikNaPodstawieInnegoTypuFiltrowaniePropertisowPoTypie
        {
            public SlownikLiczb() : base(typeof(Zrodlo), typeof(int))
            {
                _wykluczonePola = new[] { "pominieta" };
            }
        }

        [Fact]
        public void Slownik_ListsPropertiesOfAllowedTypesWithFriendlyNames()
        {
            var slownik = new SlownikLiczb().PobierzSlownik();
            // A takes its FriendlyName, B falls back to its property name, and the string Tekst is
            // filtered out by its type.
            Assert.Equal(new Dictionary<string, string> { { "A", "Pierwsza liczba" }, { "B", "B" } }, slownik);
        }

        /// <summary>
        /// The converter fills PropertyNameVsDeserializationStatus with one entry per property,
        /// which tells a missing field apart from an explicit null.
        /// </summary>
        private class Zmiana : IHasFieldStatus
        {
            public string Nazwa { get; set; }
            public int? Ilosc { get; set; }
            public string Opis { get; set; }
            public Dictionary<string, FieldStatus> PropertyNameVsDeserializationStatus { get; set; }
        }

        [Fact]
        public void ApiDtoConverter_RecordsAbsentNullAndSetFields()
        {
            // The JSON key "nazwa" is lower case but still binds to Nazwa.
            var zmiana = JsonConvert.DeserializeObject<Zmiana>("{\"nazwa\":\"x\",\"Ilosc\":null}", new ApiDtoConverter());
            Assert.Equal("x", zmiana.Nazwa);
            Assert.Equal(FieldStatus.HasValue, zmiana.PropertyNameVsDeserializationStatus["Nazwa"]);
            Assert.Equal(FieldStatus.WasSetToNull, zmiana.PropertyNameVsDeserializationStatus["Ilosc"]);
            Assert.Equal(FieldStatus.WasNotPresent, zmiana.PropertyNameVsDeserializationStatus["Opis"]);
            // Types outside this scheme, such as Komunikat, are declined.
            Assert.False(new ApiDtoConverter().CanConvert(typeof(Komunikat)));
        }

        [Fact]
        public void SlickSlider_WritesTinySliderConfiguration()
        {
            // CzasPrzeskoku 2 is written as autoplayTimeout 2000, the other two values pass
            // through unchanged, and no speed key is emitted.
            var parametry = new ParametryDoKonfiguracjiSlickSlidera { IloscElementowWWierszu = 3, CzasPrzeskoku = 2, IleElementowPrzewijac = 2 };
            string wynik = parametry.WygenerujParametry();
            Assert.StartsWith("data-s-tns={", wynik);
            Assert.Contains("\"autoplay\":true", wynik);
            Assert.Contains("\"autoplayTimeout\":2000", wynik);
            Assert.Contains("\"items\":3", wynik);
            Assert.Contains("\"slideBy\":2", wynik);
            Assert.DoesNotContain("speed", wynik);
        }

        [Fact]
        public void ContextException_MessageCarriesContext()
        {
            var wyjatek = new DeficientObjectException(5, "ProduktId", "Brak ceny");
            // The message ends with the id name and the id in brackets; ToString puts both context
            // values in front of it.
            Assert.Equal("Brak ceny, [ProduktId], [5] ]", wyjatek.Message);
            Assert.Equal("Context id: 5 Context id name: ProduktId Message:" + wyjatek.Message, wyjatek.ToString());
            // Dates are formatted in single quotes as year-month-day followed by 24-hour time, and
            // a null date gives an empty string.
            Assert.Equal("'2024-01-02 03:04:05'", DotLiquidFilter.Datefilter(new DateTime(2024, 1, 2, 3, 4, 5)));
            Assert.Equal(string.Empty, DotLiquidFilter.Datefilter((DateTime?)null));
        }

        [Fact]
        public void UruchamiaczTaskRun_RunsActionInBackground()
        {
            using (var zdarzenie = new ManualResetEventSlim())
            {
                new UruchamiaczTaskRun().Uruchom(() => zdarzenie.Set());
                // The action runs on another thread, so the test waits up to five seconds for it
                // to signal.
                Assert.True(zdarzenie.Wait(TimeSpan.FromSeconds(5)));
            }
        }

        private interface IUsluga
        {
        }

        private class Usluga : IUsluga
        {
        }

        /// <summary>
        /// Adapts a Unity container to the Web API dependency resolver interface that SetResolver
        /// accepts.
        /// </summary>
        private class UnityResolver : IDependencyResolver
        {
            private readonly IUnityContainer _kontener;

            public UnityResolver(IUnityContainer kontener)
            {
                _kontener = kontener;
            }

            public object GetService(Type serviceType)
            {
                // An unregistered abstract type, such as an interface, yields null; registered
                // types and concrete classes are built by Unity.
                return _kontener.IsRegistered(serviceType) || !serviceType.IsAbstract ? _kontener.Resolve(serviceType) : null;
            }

            public IEnumerable<object> GetServices(Type serviceType)
            {
                return _kontener.ResolveAll(serviceType);
            }

            public IDependencyScope BeginScope()
            {
                // Every scope is the resolver itself and Dispose does nothing, so ending a scope
                // leaves the container alive.
                return this;
            }

            public void Dispose()
            {
            }
        }

        [Fact]
        public void Resolvers_AnswerFromOneContainer()
        {
            var usluga = new Usluga();
            var kontener = new UnityContainer();
            kontener.RegisterInstance<IUsluga>(usluga);
            EvroTec.Hurt.Model.Dependency.Resolver.SetResolver(new UnityResolver(kontener));

            Assert.Same(usluga, EvroTec.Hurt.Model.Dependency.Resolver.Resolve<IUsluga>());
            // The Model48 and UnityDependencyResolver entry points must answer with the same
            // instance as the resolver set above.
            Assert.Same(usluga, EvroTec.Hurt.Model48.Dependency.Resolver.Resolve<IUsluga>());
            Assert.Same(usluga, EvroTec.Hurt.UnityDependencyResolver.Resolver.Resolve<IUsluga>());
            Assert.IsType<Usluga>(EvroTec.Hurt.UnityDependencyResolver.Resolver.ResolveTypeAsObject(typeof(Usluga)));
            // IDisposable is an interface with no registration, so GetService returns null, and
            // Resolve is expected to throw a plain Exception.
            Assert.Throws<Exception>(() => EvroTec.Hurt.Model.Dependency.Resolver.Resolve<IDisposable>());
        }
    }
}
