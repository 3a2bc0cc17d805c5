/*
 * Extends the configured price levels with two stock-level entries from
 * TypPoziomuCenowegoSlownika, whose labels come from the FriendlyNameAttribute on each enum
 * member. WygenerujSlownik maps label to key and GetDictionary maps key to label. Both reread the
 * configuration and the attributes on every call.
 */
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.Helper.Slowniki
{
    public class SlownikPoziomowCenowychRozszerzony : Model.Slowniki.SlownikBazowy
    {
        protected override Dictionary<string, object> WygenerujSlownik
        {
            get
            {
                // Each level's label carries its key, e.g. a level named Hurtowa with key 2 gives
                // "Hurtowa [2]" mapped to 2.
                var wynikObiekty = BllBaza<EvrotecBllCalosc>.PobierzInstancje.Konfiguracja.SlownikPoziomowCenowych
                    .ToDictionary(x => $"{x.Value.Nazwa} [{x.Key}]", x => x.Key as object);

                // GetField looks the member up by its name, and indexing [0] throws when the
                // attribute is absent, so both stock members must keep a FriendlyNameAttribute.
                var stanMagazynowyDaneGlowne = (FriendlyNameAttribute)(typeof(TypPoziomuCenowegoSlownika)
                    .GetField(TypPoziomuCenowegoSlownika.StanMagazynowy_DaneGlowne.ToString())
                    .GetCustomAttributes(typeof(FriendlyNameAttribute), true))[0];

                var stanMagazynowyMagazynSzczegolowy = (FriendlyNameAttribute)(typeof(TypPoziomuCenowegoSlownika)
                                .GetField(TypPoziomuCenowegoSlownika.StanMagazynowy_MagazynSzczegolowy.ToString())
                                .GetCustomAttributes(typeof(FriendlyNameAttribute), true))[0];

                // Stock entries store the enum's integer as a string for their value, while price
                // level entries keep the configuration key object itself.
                wynikObiekty.Add($"{stanMagazynowyDaneGlowne.FriendlyName} [{(int)TypPoziomuCenowegoSlownika.StanMagazynowy_DaneGlowne}]",
                    ((int)TypPoziomuCenowegoSlownika.StanMagazynowy_DaneGlowne).ToString() as object);

                wynikObiekty.Add($"{stanMagazynowyMagazynSzczegolowy.FriendlyName} [{(int)TypPoziomuCenowegoSlownika.StanMagazynowy_MagazynSzczegolowy}]",
                    ((int)TypPoziomuCenowegoSlownika.StanMagazynowy_MagazynSzczegolowy).ToString() as object);

                return wynikObiekty;
            }
        }

        public override Dictionary<string, string> GetDictionary()
        {
            // Here price level labels are the bare Nazwa, unlike the stock entries added below,
            // which keep the bracketed number suffix.
            var wynikObiekty = BllBaza<EvrotecBllCalosc>.PobierzInstancje.Konfiguracja.SlownikPoziomowCenowych
                                .ToDictionary(
                                                    x => x.Key.ToString(),
                                                    x => x.Value.Nazwa);

            var stanMagazynowyDaneGlowne = (FriendlyNameAttribute)(typeof(TypPoziomuCenowegoSlownika)
                .GetField(TypPoziomuCenowegoSlownika.StanMagazynowy_DaneGlowne.ToString())
                .GetCustomAttributes(typeof(FriendlyNameAttribute), true))[0];

            var stanMagazynowyMagazynSzczegolowy = (FriendlyNameAttribute)(typeof(TypPoziomuCenowegoSlownika)
                            .GetField(TypPoziomuCenowegoSlownika.StanMagazynowy_MagazynSzczegolowy.ToString())
                            .GetCustomAttributes(typeof(FriendlyNameAttribute), true))[0];

            // Add throws if a configured level's key text equals one of these enum integers, since
            // both use the same key format.
            wynikObiekty.Add(((int)TypPoziomuCenowegoSlownika.StanMagazynowy_DaneGlowne).ToString(),
                $"{stanMagazynowyDaneGlowne.FriendlyName} [{(int)TypPoziomuCenowegoSlownika.StanMagazynowy_DaneGlowne}]");

            wynikObiekty.Add(((int)TypPoziomuCenowegoSlownika.StanMagazynowy_MagazynSzczegolowy).ToString(),
                $"{stanMagazynowyMagazynSzczegolowy.FriendlyName} [{(int)TypPoziomuCenowegoSlownika.StanMagazynowy_MagazynSzczegolowy}]");

            return wynikObiekty;
        }
    }
}
