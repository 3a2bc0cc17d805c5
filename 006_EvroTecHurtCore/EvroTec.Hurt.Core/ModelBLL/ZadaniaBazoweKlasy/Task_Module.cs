/*
 * Task type for platform modules; the Alias stores it in the Zadanie table, and TypZadania is
 * fixed to ModulPlatformy.
 */
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    [Alias("Zadanie")]
    [FriendlyName("Moduły platformy")]
    public class Zadanie_ModulPlatformy : Zadanie
    {
        public Zadanie_ModulPlatformy()
        {
        }
        /// <summary>
        /// Builds this type from an existing Zadanie through the base constructor.
        /// </summary>
        public Zadanie_ModulPlatformy(Zadanie x)
            : base(x)
        {
        }
        [GrupaAtttribute("Pozostałe", 60, null)]
        public override TypZadania TypZadania => TypZadania.ModulPlatformy;

    }
}
