/*
 * Defines a Zadanie subtype that Alias keeps in the Zadanie table, with TypZadania fixed at
 * REGUŁA_KOSZYKA_WARUNEK; the second constructor passes an existing Zadanie to the base.
 */
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    [Alias("Zadanie")]
    public class Zadanie_WarunekRegulyKoszyka : Zadanie
    {
        public Zadanie_WarunekRegulyKoszyka()
        {
        }

        public Zadanie_WarunekRegulyKoszyka(Zadanie x)
            : base(x)
        {
        }

        public override TypZadania TypZadania => TypZadania.REGUŁA_KOSZYKA_WARUNEK;
    }
}
