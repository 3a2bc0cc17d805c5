/*
 * Lists every RegulaKoszyka module from ZadaniaDostep, fetched with the configured
 * JezykIDDomyslny, in two shapes that differ only in label format.
 */
using System.Collections.Generic;
using System.Linq;

using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper.Slowniki
{
    public class SlownikAkcjiKoszyka : SlownikBazowy
    {
        protected override Dictionary<string, object> WygenerujSlownik
        {
            // The key joins name and id and the value is the id. For example, Nazwa "Rabat" with
            // Id 5 gives "Rabat - [5]", so rules with equal names stay distinct.
            get { return BllBaza<EvrotecBllCalosc>.PobierzInstancje.ZadaniaDostep.PobierzWszystkieModuly<RegulaKoszyka>(BllBaza<EvrotecBllCalosc>.PobierzInstancje.Konfiguracja.JezykIDDomyslny).ToDictionary(x => $"{x.ZadanieBazowe.Nazwa} - [{x.Id}]", x => (object)x.Id); }
        }

        /// <summary>
        /// Here the id text is the key and the label has no spaces or dash, for example "5" maps to
        /// "Rabat[5]".
        /// </summary>
        public override Dictionary<string, string> GetDictionary() => BllBaza<EvrotecBllCalosc>.PobierzInstancje.ZadaniaDostep.PobierzWszystkieModuly<RegulaKoszyka>(BllBaza<EvrotecBllCalosc>.PobierzInstancje.Konfiguracja.JezykIDDomyslny)
            .ToDictionary(x => x.Id.ToString(), x => $"{x.ZadanieBazowe.Nazwa}[{x.Id}]");
    }
}
