/*
 * Lists ElementStrony records whose Symbol is null or empty. WygenerujSlownik maps "Nazwa - Id" to
 * the Id, and GetDictionary maps the Id text to the bare Nazwa.
 */
using System.Collections.Generic;
using System.Linq;

using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper.Slowniki;

public class SlownikElementowStrony : SlownikBazowy
{
    protected override Dictionary<string, object> WygenerujSlownik
    {
        get
        {
            return BllBaza<EvrotecBllCalosc>.PobierzInstancje.DostepDane
                .Pobierz<ElementStrony>(null, x => string.IsNullOrEmpty(x.Symbol))
                .ToDictionary(x => $"{x.Nazwa} - {x.Id}", x => (object)x.Id);
        }
    }

    /// <summary>
    /// Ids are the keys here, so two elements with the same Nazwa do not clash.
    /// </summary>
    public override Dictionary<string, string> GetDictionary() =>
        BllBaza<EvrotecBllCalosc>.PobierzInstancje.DostepDane
            .Pobierz<ElementStrony>(null, x => string.IsNullOrEmpty(x.Symbol))
            .ToDictionary(x => x.Id.ToString(), x => x.Nazwa);
}
