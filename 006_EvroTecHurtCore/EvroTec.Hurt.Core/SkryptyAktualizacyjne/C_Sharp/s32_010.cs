/*
 * Migrates stored widths of content rows (TrescWiersz) and columns (TrescKolumna) from a plain
 * number into a serialized SzerokoscBootstrapWidok object. Uruchom runs the row pass and then the
 * column pass. Each pass reads Id and Szerokosc into a private helper class with raw SQL, builds
 * the new object in memory, and writes every row back in one batched UPDATE. The column pass also
 * moves classes matching Tools.RegexKolumnBootstrap out of DodatkoweKlasyCss and into the width
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaloscBll = EvroTec.Hurt.Core.BLL.BllBaza<EvroTec.Hurt.Core.BLL.EvrotecBllCalosc>;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using System.Linq.Expressions;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using ServiceStack;
using EvroTec.Hurt.Helpers;
using ServiceStack.OrmLite;
using ServiceStack.Text;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_010 : ISkryptAktualizujacy
    {
		/// <summary>
		/// Shared instance whose DostepDane.DbORM runs every read and write in this script.
		/// </summary>
		IEvrotecBllCalosc Calosc = CaloscBll.PobierzInstancje;

		/// <summary>
		/// Id and Szerokosc come from the SELECT; the other two properties are computed before the
		/// UPDATE.
		/// </summary>
		private class TrescWierszPomoc
		{
			public long Id { get; set; }

			public string Szerokosc { get; set; }
			public SzerokoscBootstrapWidok SzerokoscBs { get; set; }
			public bool PokazujWierszJakoKolumne { get; set; }
		}

		private class TrescKolumnaPomoc
		{
			public long Id { get; set; }

			public string Szerokosc { get; set; }
			public string DodatkoweKlasyCss { get; set; }
			public SzerokoscBootstrapWidok SzerokoscBs { get; set; }
		}

		public void Uruchom(IQueryWrapper dbContext)
		{
			KonwertujSzerokoscWiersza();
			KonwerujSzerokoscKolumny();
		}

		private void KonwertujSzerokoscWiersza()
		{
			var wiersze = Calosc.DostepDane.DbORM.SqlList<TrescWierszPomoc>("SELECT Id, Szerokosc FROM TrescWiersz");
			foreach (var wiersz in wiersze)
			{
				int szerokosc;
				// A null or non-numeric width gives an empty SzerokoscBootstrapWidok and leaves
				// PokazujWierszJakoKolumne at false, because that column is not selected.
				if (!int.TryParse(wiersz.Szerokosc, out szerokosc))
				{
					wiersz.SzerokoscBs = new SzerokoscBootstrapWidok();
				}
				else
				{
					// The number becomes the first constructor argument and the other five stay
					// null. A width of 12 clears the row-as-column flag and any other number sets
					// it, so "6" gives true.
					wiersz.SzerokoscBs = new SzerokoscBootstrapWidok(szerokosc, null, null, null, null, null);
					wiersz.PokazujWierszJakoKolumne = szerokosc == 12 ? false : true;
				}
			}

			if (wiersze.Any())
			{
				AktualizujWiersze(wiersze);
			}
		}

		private void AktualizujWiersze(List<TrescWierszPomoc> wiersze)
		{

			var szablon = "UPDATE TrescWiersz SET Szerokosc = '{0}', PokazujWierszJakoKolumne = '{1}' WHERE Id = {2};";
			// The flag is written as 1 or 0, and all statements are joined with spaces into one
			// command.
			var query = String.Join(" ", wiersze.Select(x => String.Format(szablon, x.SzerokoscBs.ToJsv(), x.PokazujWierszJakoKolumne == true ? 1 : 0, x.Id)));
			Calosc.DostepDane.DbORM.ExecuteNonQuery(query);

		}

		private void KonwerujSzerokoscKolumny()
		{
			var kolumny = Calosc.DostepDane.DbORM.SqlList<TrescKolumnaPomoc>("SELECT Id, Szerokosc, DodatkoweKlasyCss FROM TrescKolumna");
			foreach (var kolumna in kolumny)
			{
				int szerokosc;
				kolumna.SzerokoscBs = !int.TryParse(kolumna.Szerokosc, out szerokosc) ? new SzerokoscBootstrapWidok() : new SzerokoscBootstrapWidok(szerokosc, null, null, null, null, null);
				if (!string.IsNullOrEmpty(kolumna.DodatkoweKlasyCss))
				{
					// DodatkoweKlasyCss holds a JSV string array; ToHashSet drops duplicate class
					// names before filtering.
					var listaKlas = kolumna.DodatkoweKlasyCss.FromJsv<string[]>().ToHashSet();
					var klasyKolumn = listaKlas.Where(x => Tools.RegexKolumnBootstrap.IsMatch(x)).Join(" ");

					if (!string.IsNullOrEmpty(klasyKolumn))
					{
						// When any class matches, the object parsed from those classes replaces
						// the one built from the number, and the matched classes are removed from
						// the list.
						kolumna.SzerokoscBs = Tools.PobierzInstancje.ParsujKlasyCssDoKontrolkiSzerokoscBootstrapWidok(klasyKolumn);
						listaKlas = listaKlas.Where(x => !Tools.RegexKolumnBootstrap.IsMatch(x)).ToHashSet();

						// The number can still lower ExtraSmall: Szerokosc "3" with a parsed
						// ExtraSmall of 6 gives 3, while a larger number changes nothing.
						if (int.TryParse(kolumna.Szerokosc, out szerokosc) && szerokosc < kolumna.SzerokoscBs.ExtraSmall)
						{
							kolumna.SzerokoscBs.ExtraSmall = szerokosc;
						}
					}

					// The list is re-serialized even when nothing matched, so duplicates are
					// dropped from every non-empty value.
					kolumna.DodatkoweKlasyCss = listaKlas.ToArray().ToJsv();
				}
			}

			if (kolumny.Any())
			{
				AktualizujKolumny(kolumny);
			}
		}

		private void AktualizujKolumny(List<TrescKolumnaPomoc> kolumny)
		{
			var szablon = "UPDATE TrescKolumna SET Szerokosc = '{0}', DodatkoweKlasyCss = '{1}' WHERE Id = {2};";
			// Single quotes in the class list are doubled; a null list formats as an empty string
			// and is written as ''.
			var query = String.Join(" ", kolumny.Select(x => String.Format(szablon, x.SzerokoscBs.ToJsv(), x.DodatkoweKlasyCss?.Replace("'", "''"), x.Id)));
			Calosc.DostepDane.DbORM.ExecuteNonQuery(query);

		}
	}
}
