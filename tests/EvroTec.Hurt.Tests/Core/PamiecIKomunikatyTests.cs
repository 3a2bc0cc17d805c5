/*
 * Tests CacheBll, which computes each key once, drops keys by prefix and keeps immortal entries,
 * and KomunikatBll, which groups messages by kind.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    public class PamiecIKomunikatyTests
    {
        [Fact]
        public void Cache_WyliczaRazIUsuwaPoPoczatkuKlucza()
        {
            var cache = new CacheBll();
            var wyliczenia = 0;
            // Each computation increments the counter, so a returned number shows which
            // computation produced the value.
            int Licz() => ++wyliczenia;

            // The calls produce 1 for KoszykBll 1 (the repeat is served from the cache), 2 for
            // KoszykBll 2, 3 for KoszykPozycje 1 and 4 for the immortal KoszykBll 3.
            cache.PobierzObiekt(Licz, cache.GetCacheKey<KoszykBll>(1));
            Assert.Equal(1, cache.PobierzObiekt(Licz, cache.GetCacheKey<KoszykBll>(1)));
            cache.PobierzObiekt(Licz, cache.GetCacheKey<KoszykBll>(2));
            cache.PobierzObiekt(Licz, cache.GetCacheKey<KoszykPozycje>(1));
            cache.GetOrAddImmortal(Licz, cache.GetCacheKey<KoszykBll>(3));

            // A key with null parts works as the prefix for every KoszykBll key.
            cache.UsunGdzieKluczRozpoczynaSieOd(cache.GetCacheKey<KoszykBll>(null, null));

            // KoszykBll 2 is computed again (5), while KoszykPozycje 1 (3) and the immortal entry
            // (4) survive.
            Assert.Equal(5, cache.PobierzObiekt(Licz, cache.GetCacheKey<KoszykBll>(2)));
            Assert.Equal(3, cache.PobierzObiekt(Licz, cache.GetCacheKey<KoszykPozycje>(1)));
            Assert.Equal(4, cache.GetOrAddImmortal(Licz, cache.GetCacheKey<KoszykBll>(3)));
        }

        [Fact]
        public void Komunikaty_GrupowaneWgRodzaju()
        {
            // The dictionary starts as null and is passed by ref, so DodajKomunikat creates it on
            // the first call.
            Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty = null;
            var bll = new KomunikatBll();

            bll.DodajKomunikat(ref komunikaty, new Komunikat("a", KomunikatRodzaj.Ostrzezenie));
            bll.DodajKomunikat(ref komunikaty, new Komunikat("b", KomunikatRodzaj.warning));
            bll.DodajKomunikat(ref komunikaty, new Komunikat("c", KomunikatRodzaj.Blad));

            // Ostrzezenie and warning messages both land under warning, and Blad lands under
            // danger.
            Assert.Equal(2, komunikaty[KomunikatRodzaj.warning].Count);
            Assert.Single(komunikaty[KomunikatRodzaj.danger]);
        }
    }
}
