using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Dependencies;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModulyPlatformy;
using EvroTec.Hurt.Model.Dependency;
using ServiceStack.OrmLite;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    [Collection("Resolver")]
    public class ModulyPlatformyTests
    {
        private class ResolverDanych : IDependencyResolver
        {
            private readonly IDaneDostep dane;

            public ResolverDanych(IDaneDostep dane)
            {
                this.dane = dane;
            }

            public object GetService(Type serviceType) => serviceType == typeof(IDaneDostep) ? dane : null;
            public IEnumerable<object> GetServices(Type serviceType) => new object[0];
            public IDependencyScope BeginScope() => this;
            public void Dispose() { }
        }

        [Fact]
        public void UsunZamowienia_UsuwaStareZamowieniaINieuzywaneAdresy()
        {
            using (var baza = new BazaTestowa())
            {
                var db = baza.Polaczenie;
                var teraz = DateTime.Now;
                db.ExecuteSql("INSERT INTO Zamowienie (Id, DataUtworzenia, AdresId) VALUES (1, @d, NULL), (2, @n, -2)", new { d = teraz.AddMonths(-4), n = teraz.AddMonths(-1) });
                db.ExecuteSql("INSERT INTO Adres (Id, DataDodania) VALUES (-1, @s), (-2, @s), (-3, @s), (-4, @n), (5, @s)", new { s = teraz.AddDays(-30), n = teraz });
                db.ExecuteSql("INSERT INTO KlientAdres (KlientId, AdresId, OneTimeAddress) VALUES (1, -3, 0)");
                Resolver.SetResolver(new ResolverDanych(baza.DostepDane));

                var komunikaty = new UsunZamowieniaStarszeNizPodanaIloscMiesiecy { OnlyOneTimeAddress = false }.WykonajIZwrocKomunikaty();

                Assert.Equal(new long[] { 2 }, db.SqlList<long>("SELECT Id FROM Zamowienie"));
                Assert.Equal(new long[] { -4, -3, -2, 5 }, db.SqlList<long>("SELECT Id FROM Adres ORDER BY Id"));
                Assert.Equal(2, komunikaty.Count);
            }
        }
    }
}
