/*
 * Delivery methods available for selection, taken from the basket rules: every rule that
 * implements ISposobDostawy, keyed by its Id as text, with its base task's name as the value.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper
{
    /// <summary>
    /// Sposoby dostawy: reguły koszyka, które są ISposobDostawy (Id reguły - nazwa jej zadania).
    /// </summary>
    public class SlownikSposobyDostawy : SlownikBazowy
    {
        public override Dictionary<string, string> GetDictionary()
        {
            // The rules are fetched again on every call. ToDictionary throws if two rules share an
            // Id.
            return BllBaza<EvrotecBllCalosc>.PobierzInstancje.ZadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<RegulaKoszyka>()
                .Where(x => x is ISposobDostawy)
                .ToDictionary(x => x.Id.ToString(), x => x.ZadanieBazowe.Nazwa);
        }
    }
}
