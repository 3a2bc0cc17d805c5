/*
 * Tests two checks on a module class described by attributes. SprawdzanieWymaganychPolModulu lists
 * required fields that have no value. SprawdzanieWybranychWartosciPolModulu compares the values
 * picked in a dictionary field with what IDictionaryProvider returns now. ModulTestowy mixes
 * attribute settings so that only some of its fields count.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Komponenty.Implementacje;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Interfaces;
using FakeItEasy;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    public class ModuleFieldChecksTests
    {
        /// <summary>
        /// The first assertion in the next test shows which fields count: only Adres, Limit and
        /// Magazyny. Uwagi (Niewymagane), TylkoNaLiscie (third flag false), DlaInnegoTypu (bound to
        /// another type) and Wybrane (already filled) are not reported.
        /// </summary>
        private class ModulTestowy : ModulStworzonyNaPodstawieZadania
        {
            [WidoczneListaAdmin(true, true, true, false, true), FriendlyName("Adres serwera")]
            public string Adres { get; set; }

            [WidoczneListaAdmin(true, true, true, false, true)]
            public int Limit { get; set; }

            [WidoczneListaAdmin(true, true, true, false, true)]
            public List<int> Magazyny { get; set; } = new List<int>();

            [WidoczneListaAdmin(true, true, true, false, true), Niewymagane]
            public string Uwagi { get; set; }

            [WidoczneListaAdmin(true, true, false, false, true)]
            public string TylkoNaLiscie { get; set; }

            [WidoczneListaAdmin(true, true, true, true, true, new[] { "Inna.Klasa,InnyModul" })]
            public string DlaInnegoTypu { get; set; }

            [WidoczneListaAdmin(true, true, true, false, true), PobieranieSlownika(typeof(string))]
            public List<string> Wybrane { get; set; } = new List<string> { "A", "C" };
        }

        [Fact]
        public void RequiredEditableFieldsWithoutValueAreReported()
        {
            var sprawdzanie = new SprawdzanieWymaganychPolModulu();
            var modul = new ModulTestowy();

            // An int of 0 and an empty list count as missing, and FriendlyName replaces the
            // property name in the message. The second call skips the listed names, and "limit" in
            // lower case is still skipped.
            Assert.Equal(new[] { "Brak uzupełnionej wartości: Adres serwera", "Brak uzupełnionej wartości: Limit", "Brak uzupełnionej wartości: Magazyny" },
                sprawdzanie.SprawdzIZwrocListeBledow(modul));
            Assert.Equal(new[] { "Brak uzupełnionej wartości: Adres serwera" }, sprawdzanie.SprawdzIZwrocListeBledow(modul, new[] { "limit", "Magazyny" }));

            modul.Adres = "127.0.0.1";
            modul.Limit = 3;
            modul.Magazyny.Add(1);
            Assert.Empty(sprawdzanie.SprawdzIZwrocListeBledow(modul));
            // SprawdzIRzucWyjatek throws the exception the factory builds from the error text.
            Assert.Throws<ArgumentException>(() => sprawdzanie.SprawdzIRzucWyjatek(new ModulTestowy(), null, blad => new ArgumentException(blad)));
        }

        [Fact]
        public void ValuesNoLongerInTheirDictionaryAreReported()
        {
            var slowniki = A.Fake<IDictionaryProvider>();
            // The fake dictionary holds only A and B, so the default C in Wybrane is reported. A
            // lower-case "b" still matches B, so that comparison ignores case.
            A.CallTo(() => slowniki.GetDictionary(typeof(string), SlownikTyp.ZKlasySlownika, null, null))
                .Returns(new Dictionary<string, string> { { "A", "Pierwszy" }, { "B", "Drugi" } });
            var sprawdzanie = new SprawdzanieWybranychWartosciPolModulu(slowniki, A.Fake<IClientManager>(), A.Fake<IConfigBLL>());

            Assert.Equal(new[] { "Wybrane posiada wybrane wartości, które już nie istnieją. Te wartości to: C" },
                sprawdzanie.SprawdzIZwrocListeBledow<PobieranieSlownika>(new ModulTestowy()));
            Assert.Empty(sprawdzanie.SprawdzIZwrocListeBledow<PobieranieSlownika>(new ModulTestowy { Wybrane = new List<string> { "b" } }));
        }
    }
}
