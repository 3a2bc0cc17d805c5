/*
 * Task type for modules that act on client products; the ServiceStack Alias stores it in the
 * Zadanie table, and TypZadania is fixed to DzialajaceNaProduktachKlienta.
 */
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    [Alias("Zadanie")]
    [FriendlyName("Moduły działające na produktach klienta")]
    public class Task_ActionOnTheClientProduct : Zadanie
    {
        public Task_ActionOnTheClientProduct()
        {
        }
        /// <summary>
        /// Builds this type from an existing Zadanie through the base constructor.
        /// </summary>
        public Task_ActionOnTheClientProduct(Zadanie x)
            : base(x)
        {
        }
        [GrupaAtttribute("Pozostałe", 60, null)]
        public override TypZadania TypZadania => TypZadania.DzialajaceNaProduktachKlienta;
    }
}
