/*
 * Tests the conversion of loosely typed form values into typed module properties. The input comes
 * as strings or string arrays, and the tests cover filtering the dictionary, setting values on a
 * module, reading them back, and the factory that turns SynchronizationModuleApi data into a
 * module object and back. ModulTestowy supplies the typed properties, a FriendlyName and an
 * operation attribute through IOperacjaTrzy. The factory test replaces the process-wide Resolver,
 * so this class joins a non-parallel collection and puts the previous resolver back in finally.
 */
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Contracts.DTOs.SynchronizationModule;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Moduly;
using Xunit;

namespace EvroTec.Hurt.Tests.Helpers
{
    /// <summary>
    /// Classes in the "Resolver" collection never run in parallel with each other, because one of
    /// them swaps the global resolver.
    /// </summary>
    [CollectionDefinition("Resolver", DisableParallelization = true)]
    public class ResolverCollection
    {
    }

    [Collection("Resolver")]
    public class DynamicParametersTests
    {
        public enum Kolor { Czerwony, Zielony }

        /// <summary>
        /// The attribute ties the interface to one SynchronizationTaskType value. The helper is
        /// expected to find it through ModulTestowy implementing the interface.
        /// </summary>
        [SyncJakaOperacja((SynchronizationTaskType)3)]
        public interface IOperacjaTrzy
        {
        }

        /// <summary>
        /// The test expects this text as the built module's NazwaModulu.
        /// </summary>
        [FriendlyName("Moduł testowy")]
        public class ModulTestowy : ModulSynchronizacjiBaza, IOperacjaTrzy
        {
            public int Limit { get; set; }
            public decimal Marza { get; set; }
            public Kolor[] Kolory { get; set; }
            public List<long> Magazyny { get; set; }
            public string Opis { get; set; }
            /// <summary>
            /// This property has only a getter, and the conversion is expected to drop it.
            /// </summary>
            public int TylkoOdczyt => 1;
        }

        /// <summary>
        /// Resolves any concrete type by calling its parameterless constructor, and returns null
        /// for abstract types and interfaces. It offers no multiple services and uses itself as its
        /// scope.
        /// </summary>
        private class ResolverTworzacyTypy : IDependencyResolver
        {
            public object GetService(Type serviceType) => serviceType.IsAbstract ? null : Activator.CreateInstance(serviceType);
            public IEnumerable<object> GetServices(Type serviceType) => new object[0];
            public IDependencyScope BeginScope() => this;
            public void Dispose() { }
        }

        [Fact]
        public void CheckAndCorrect_ConvertsFormValuesToPropertyTypes()
        {
            // Traced expectations: "12" becomes int 12, and "2,5" becomes 2.5m with a comma as the
            // decimal separator. "zielony, Czerwony" becomes an enum array, matched without regard
            // to case and in the given order. The array "1,2","3" is split on commas into the list
            // 1, 2, 3, and for the string property only "pierwszy" is kept. Entries that are
            // read-only, unknown or null are dropped.
            var wynik = ObiektZDynamicznymiParametramiHelper.CheckAndCorrectDynamicParameters(typeof(ModulTestowy), new Dictionary<string, object>
            {
                { "Limit", "12" },
                { "Marza", "2,5" },
                { "Kolory", "zielony, Czerwony" },
                { "Magazyny", new[] { "1,2", "3" } },
                { "Opis", new[] { "pierwszy", "drugi" } },
                { "TylkoOdczyt", "5" },
                { "Nieznany", "x" },
                { "Komentarz", null }
            });

            // The remaining keys keep their input order.
            Assert.Equal(new[] { "Limit", "Marza", "Kolory", "Magazyny", "Opis" }, wynik.Keys);
            Assert.Equal(12, wynik["Limit"]);
            Assert.Equal(2.5m, wynik["Marza"]);
            Assert.Equal(new[] { Kolor.Zielony, Kolor.Czerwony }, wynik["Kolory"]);
            Assert.Equal(new List<long> { 1, 2, 3 }, wynik["Magazyny"]);
            Assert.Equal("pierwszy", wynik["Opis"]);
            // An empty input gives null, not an empty dictionary.
            Assert.Null(ObiektZDynamicznymiParametramiHelper.CheckAndCorrectDynamicParameters(typeof(ModulTestowy), new Dictionary<string, object>()));
        }

        [Fact]
        public void UstawParametry_SetsValuesAndRefusesBaseProperties()
        {
            var modul = new ModulTestowy();
            // The name "limit" matches Limit regardless of case. The type argument marks the base
            // type whose properties may not be set.
            ObiektZDynamicznymiParametramiHelper.UstawParametry<ModulSynchronizacjiBaza>(modul, new Dictionary<string, object> { { "limit", 7 } });
            Assert.Equal(7, modul.Limit);

            // Setting "aktywny" throws InvalidOperationException, which the test treats as a
            // refused base-type property.
            Assert.Throws<InvalidOperationException>(() =>
                ObiektZDynamicznymiParametramiHelper.UstawParametry<ModulSynchronizacjiBaza>(modul, new Dictionary<string, object> { { "aktywny", true } }));

            var parametry = ObiektZDynamicznymiParametramiHelper.ZbudujParametryDynamiczne<ModulSynchronizacjiBaza>(modul);
            // Only Limit and Marza come back. Kolory, Magazyny and Opis are null on this module
            // and do not appear, and neither does the read-only property.
            Assert.Equal(new Dictionary<string, object> { { "Limit", 7 }, { "Marza", 0m } }, parametry);
        }

        [Fact]
        public void OlderHelpers_ConvertAndSetParameters()
        {
            // The older helper reads "1,25" as 1.25m and the bracketed text "[4,5]" as the list 4,
            // 5.
            var wynik = ObjectDeserializationHelper.CheckAndCorrectDynamicParameters(typeof(ModulTestowy),
                new Dictionary<string, object> { { "Marza", "1,25" }, { "Magazyny", "[4,5]" }, { "TylkoOdczyt", "2" } });
            var modul = new ModulTestowy();
            ObjectWithDynamicParametersHelper.SetObjectPropertiesBaseOnDynamicParameters(modul, wynik);

            Assert.Equal(1.25m, modul.Marza);
            Assert.Equal(new List<long> { 4, 5 }, modul.Magazyny);
        }

        [Fact]
        public void ModuleFactory_BuildsModuleFromDtoAndBack()
        {
            // The current resolver is saved so finally can restore it for tests that run later.
            var poprzedni = Resolver.GetCurrentResolver();
            Resolver.SetResolver(new ResolverTworzacyTypy());
            try
            {
                // Limit arrives as the string "3" and must come out on the module as int 3.
                var dto = new SynchronizationModuleApi
                {
                    Id = 4, ModuleType = typeof(ModulTestowy), Active = true, ModuleOrder = 2, Comment = "k",
                    DynamicParameters = new Dictionary<string, object> { { "Limit", "3" } }
                }.StworzJakoModulDto();

                var modul = (ModulTestowy)dto.StworzFinalnyObiektModuluSynchronizacji();

                Assert.Equal(3, modul.Limit);
                Assert.Equal("Moduł testowy", modul.NazwaModulu);
                // Active maps to Aktywny and ModuleOrder to KolejnoscModulu.
                Assert.True(modul.Aktywny);
                Assert.Equal(2, modul.KolejnoscModulu);
                Assert.Equal((SynchronizationTaskType)3, Assert.Single(ModulSynchronizacjiHelper.JakiejOperacjiSynchronizacjiDotyczy(typeof(ModulTestowy))));
                // A type with no operation attribute gives null rather than an empty result.
                Assert.Null(ModulSynchronizacjiHelper.JakiejOperacjiSynchronizacjiDotyczy(typeof(string)));

                var zPowrotem = modul.StorzModulSynchronizacjiDto();
                Assert.Equal(4, zPowrotem.Id);
                // The dto built back from the module keeps Id 4, and Limit now holds the typed
                // value 3.
                Assert.Equal(3, zPowrotem.DynamicParameters["Limit"]);

                // A ModuleType that is not a module makes the factory throw
                // InvalidOperationException.
                dto.ModuleType = typeof(object);
                Assert.Throws<InvalidOperationException>(() => dto.StworzFinalnyObiektModuluSynchronizacji());
            }
            finally
            {
                Resolver.SetResolver(poprzedni);
            }
        }
    }
}
