/*
 * Lists the numeric fields of Produkt, found by reflection on an empty instance, keyed by display
 * name with the field name as value; GetDictionary flips this to field name mapped to display
 * name.
 */
using EvroTec.Hurt.Core.DostepDane.DaneObiektu;
using EvroTec.Hurt.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.Helper.Slowniki
{
    public class SlownikPolProdukltowTylkoPolaLiczbowe : Model.Slowniki.SlownikBazowy
	{
		protected override Dictionary<string, object> WygenerujSlownik
		{
			get
			{
				var pustyProdukt = new Produkt();

				var wynik = new Dictionary<string, object>();

				// Only decimal, int and long, plain or nullable, pass the filter; any other type,
				// and the field named Id, is left out.
				foreach (var poleDoWygenerowaniaSlownika in pustyProdukt
					.GetType()
					.PobierzPola(false, false)
					.Where(x => !x.NazwaPola.Equals("Id")
								&& (x.TypPrzechowywanejWartosci == typeof(Decimal)
									|| x.TypPrzechowywanejWartosci == typeof(Int32)
									|| x.TypPrzechowywanejWartosci == typeof(Int64)
									|| x.TypPrzechowywanejWartosci == typeof(Decimal?)
									|| x.TypPrzechowywanejWartosci == typeof(Int32?)
									|| x.TypPrzechowywanejWartosci == typeof(Int64?)
									)))
				{
					string nazwaWyswietlana = poleDoWygenerowaniaSlownika.NazwaWyswietlana;
					// When two fields share a display name, the first one met is kept and later
					// ones are skipped, so no duplicate-key error can occur here.
					if (!wynik.Keys.Contains(nazwaWyswietlana))
					{
						wynik.Add(nazwaWyswietlana, poleDoWygenerowaniaSlownika.NazwaPola);
					}
				}

				return wynik;
			}
		}

		public override Dictionary<string, string> GetDictionary()
		{
			return WygenerujSlownik.ToDictionary(
							                    x => x.Value.ToString(),
							                    x => x.Key);
		}
	}
}
