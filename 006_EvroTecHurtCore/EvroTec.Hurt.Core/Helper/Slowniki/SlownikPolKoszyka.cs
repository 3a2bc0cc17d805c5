/*
 * Lists the cart rules whose base element is IPoleWlasneKoszyka, read afresh through the BLL task
 * access on each call, as a lookup dictionary.
 */
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.DostepDane.DaneObiektu;
using EvroTec.Hurt.Model;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.Helper.Slowniki
{
    public class SlownikPolKoszyka : Model.Slowniki.SlownikBazowy
	{
		/// <summary>
		/// The key is the client name with the id appended, e.g. name Uwagi with id 5 gives "Uwagi
		/// - [5]" mapped to boxed 5, so rules with equal names still get distinct keys.
		/// </summary>
		protected override Dictionary<string, object> WygenerujSlownik => BllBaza<EvrotecBllCalosc>.PobierzInstancje.ZadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<IPoleWlasneKoszyka>()
			.ToDictionary(x => $"{x.NazwaDlaKlienta} - [{x.Id}]", x => x.Id as object);

		/// <summary>
		/// Reverse shape of the above: the id as a string maps to the bare client name.
		/// </summary>
		public override Dictionary<string, string> GetDictionary()
		{
			return BllBaza<EvrotecBllCalosc>.PobierzInstancje.ZadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<IPoleWlasneKoszyka>().ToDictionary(
							                    x => x.Id.ToString(),
							                    x => x.NazwaDlaKlienta);
		}
	}
}
