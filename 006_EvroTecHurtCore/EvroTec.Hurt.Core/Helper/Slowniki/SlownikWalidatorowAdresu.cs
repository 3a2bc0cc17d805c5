/*
 * Lists the configured external address validators, mapping each configuration key to the type
 * description returned by PobierzOpisTypu.
 */
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Model.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.Helper.Slowniki
{
    public class SlownikWalidatorowAdresu : Model.Slowniki.SlownikBazowy
	{
		protected override Dictionary<string, object> WygenerujSlownik
        {
			get
            {
				var wynikObiekty = new Dictionary<string, object>();
				foreach (var mag in BllBaza<EvrotecBllCalosc>.PobierzInstancje.Konfiguracja.ZewnetrzneWalidatoryAdresow)
                {
					wynikObiekty.Add(mag.Key, mag.Value.PobierzOpisTypu());
                }
				return wynikObiekty;
            }
        }

		public override Dictionary<string, string> GetDictionary()
		{
			// Inverts to description mapped to key; ToDictionary throws if two validators return
			// the same description.
			var wynikObiekty = WygenerujSlownik.ToDictionary(
				x => x.Value.ToString(),
				x => x.Key);
			return wynikObiekty;
		}
	}
}
