using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL.ActionsOnClientProducts;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using RegulaPunktowa = EvroTec.Hurt.Core.BLL.RegulyPunktowe.RegulaPunktowa;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Część ZadaniaDostep, której brakowało: rozdzielanie zbudowanych modułów na reguły i warunki oraz lista wszystkich modułów.
    /// </summary>
    public partial class ZadaniaDostep
    {
        /// <summary>
        /// Wszystkie moduły typu T (także nieaktywne), w podanym języku.
        /// </summary>
        public List<T> PobierzWszystkieModuly<T>(int jezykId)
            where T : ModulStworzonyNaPodstawieZadania
        {
            // The family checks run in sequence, and a later matching family overwrites an earlier
            // result. A T outside every family returns an empty list.
            var typ = typeof(T);
            var moduly = new List<T>();

            if (typeof(RegulaKoszyka).IsAssignableFrom(typ))
                moduly = RegulyKoszyka.OfType<T>().ToList();

            if (typeof(RegulaPunktowa).IsAssignableFrom(typ))
                moduly = RegulyPunktowe.OfType<T>().ToList();

            // The synchronization list can be null before the collections are built, and is then
            // treated as empty.
            if (typeof(ModulSynchronizacji_KlasaBazowa).IsAssignableFrom(typ))
                moduly = (ModulySynchronizacji ?? new List<ModulSynchronizacji_KlasaBazowa>()).OfType<T>().ToList();

            if (typeof(RegulyKoszyka.KlasyBazowe.ModulPlatformy).IsAssignableFrom(typ))
                moduly = ModulyPlatformy.OfType<T>().ToList();

            if (typeof(ActionOnClientProducts).IsAssignableFrom(typ))
                moduly = ActionOnClientProducts.OfType<T>().ToList();

            // Translation rebuilds each module, so for a non-default language the returned objects
            // are new instances, not the cached ones.
            if (moduly.Any() && jezykId != config.JezykIDDomyslny)
                moduly = UzupelnijModulOTlumaczenia<T>(jezykId, moduly.Cast<ModulStworzonyNaPodstawieZadania>().ToList());

            return moduly;
        }

        /// <summary>
        /// Moduł zadania typu reguły: reguła (T) trafia na listę reguł, warunek (TT) do warunków reguły wskazanej przez ParentId zadania.
        /// Moduł, którego nie dało się zbudować albo który nie jest ani regułą, ani warunkiem z regułą, jest pomijany.
        /// </summary>
        protected void SprawdzIDodajRegule<T, TT>(ModulStworzonyNaPodstawieZadania modul, ref List<T> reguly, ref Dictionary<long, List<TT>> warunki)
            where T : ModulStworzonyNaPodstawieZadania
            where TT : ModulStworzonyNaPodstawieZadania
        {
            // Checked before TT, so a module that is both a rule and a condition goes to the
            // rules.
            if (modul is T regula)
            {
                reguly.Add(regula);
                return;
            }

            // A condition without ParentId falls through to the error log and is dropped.
            if (modul is TT warunek && warunek.ZadanieBazowe.ParentId.HasValue)
            {
                // Conditions are grouped per parent rule id, in arrival order, which is
                // ModulKolejnosc order when called from ZbudujKolekcjeModulowNaPodstawieZadan.
                if (!warunki.TryGetValue(warunek.ZadanieBazowe.ParentId.Value, out var warunkiReguly))
                {
                    warunkiReguly = new List<TT>();
                    warunki.Add(warunek.ZadanieBazowe.ParentId.Value, warunkiReguly);
                }
                warunkiReguly.Add(warunek);
                return;
            }

            ZglosModulInnegoTypu<T>(modul);
        }

        /// <summary>
        /// Moduł jako T; null (i wpis w logu), gdy modułu nie zbudowano albo nie jest typu T.
        /// </summary>
        protected T SprawdzModul<T>(ModulStworzonyNaPodstawieZadania modul)
            where T : ModulStworzonyNaPodstawieZadania
        {
            if (modul is T wynik)
            {
                return wynik;
            }

            ZglosModulInnegoTypu<T>(modul);
            return null;
        }

        private void ZglosModulInnegoTypu<T>(ModulStworzonyNaPodstawieZadania modul)
        {
            // A null module means building from the task failed, not that its type was wrong.
            if (modul == null)
            {
                log.Error($"Nie zbudowano modułu z zadania - oczekiwany typ: {typeof(T).Name}.");
                return;
            }

            log.Error($"Moduł zadania id: {modul.Id} jest typu {modul.GetType().FullName}, a rodzaj zadania wymaga typu {typeof(T).Name} - pominięty.");
        }
    }
}
