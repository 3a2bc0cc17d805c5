using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL.WarunekKoszyka.KlasyBazowa;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe
{
    /// <summary>
    /// Reguła koszyka zbudowana z zadania (TypZadania REGUŁA_KOSZYKA); jej warunki to zadania REGUŁA_KOSZYKA_WARUNEK z ParentId reguły.
    /// </summary>
    public abstract class RegulaKoszyka : ModulPosiadajacyWarunki, IZadaniePojemnikModulu<Zadanie_RegulaKoszyka>, IZadanie_PojemnikModulu
    {
        /// <summary> Komunikaty reguły dla klienta (zbiera je ten, kto uruchamia regułę). </summary>
        public event DodanieKomunikatuEventHandler DodajWiadomosc;

        public Type Zadanie_PojemnikDlaModulu => typeof(Zadanie_RegulaKoszyka);

        protected void WyslijWiadomosc(string wiadomosc, KomunikatRodzaj rodzaj, params object[] parametry)
        {
            DodajWiadomosc?.Invoke(this, new DodanieKomunikatuEventArgs(wiadomosc, rodzaj, KomunikatAutor.Koszyk, default(PokazywanieKomunikatu), parametry));
        }

        /// <summary>
        /// Czy reguła spełnia wszystkie swoje warunki (typu T); warunek z OdwrocenieWarunku liczy się odwrotnie,
        /// warunki typów z listy do pominięcia nie są sprawdzane. Reguła bez warunków spełnia kryteria.
        /// </summary>
        protected bool SpelniaWarunki<T>(Func<T, bool> spelniaWarunek, List<Type> typyWarunkowDoPominiecia)
        {
            if (Warunki == null)
            {
                return true;
            }

            foreach (var warunek in Warunki)
            {
                if (typyWarunkowDoPominiecia != null && typyWarunkowDoPominiecia.Contains(warunek.GetType()))
                {
                    continue;
                }

                var spelnia = spelniaWarunek((T)(object)warunek);
                if ((warunek as WarunekRegulyKoszyka)?.OdwrocenieWarunku == true)
                {
                    spelnia = !spelnia;
                }

                if (!spelnia)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
