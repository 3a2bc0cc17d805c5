/*
 * Lists every Magazyn from DostepDane in two shapes. WygenerujSlownik maps "Nazwa [Id]" to Symbol,
 * and GetDictionary maps Symbol to Nazwa.
 */
using System.Collections.Generic;
using System.Linq;

using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper.Slowniki;

public class SlownikMagazynow : SlownikBazowy
{
    protected override Dictionary<string, object> WygenerujSlownik
    {
        get
        {
            var slownik = new Dictionary<string, object>();
            var magazyny = BllBaza<EvrotecBllCalosc>.PobierzInstancje.DostepDane.Pobierz<Magazyn>(null);
            foreach (var el in magazyny)
            {
                slownik.Add($"{el.Nazwa} [{el.Id}]", el.Symbol);
            }

            return slownik;
        }
    }

    /// <summary>
    /// Symbol is the key here, so a null Symbol, or two warehouses sharing a Symbol, makes
    /// ToDictionary throw.
    /// </summary>
    public override Dictionary<string, string> GetDictionary() =>
        BllBaza<EvrotecBllCalosc>.PobierzInstancje.DostepDane.Pobierz<Magazyn>(null).ToDictionary(x => x.Symbol, x => x.Nazwa);
}
