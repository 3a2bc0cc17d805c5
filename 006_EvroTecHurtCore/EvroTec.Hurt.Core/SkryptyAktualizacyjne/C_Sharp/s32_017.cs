/*
 * Adds invoice prices and currency to the product lists stored in filled-in form fields of type
 * ProduktyFaktury. Uruchom deserializes each such field's JSON into documents with positions and
 * collects every position id. It then loads each position's net price after discount and B2B
 * currency from the document history tables. Each position gets its price, each document takes the
 * currency of its first priced position, and each field's JSON is saved back with UpdateOnly. A
 * value that fails to deserialize stops the script before anything is written.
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
using System.Data;
using ServiceStack.DesignPatterns.Model;
using ServiceStack.DataAnnotations;
using Newtonsoft.Json;
using ServiceStack.OrmLite;
using ServiceStack.Text;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
	public class s32_017 : ISkryptAktualizujacy
    {
		#region Modele pomicniczne do skryptu
		/// <summary>
		/// Alias maps this minimal class onto the FormularzWypelnionyPole table, so UpdateOnly can
		/// write just Wartosc.
		/// </summary>
		[Alias("FormularzWypelnionyPole")]
		private class s32_017_FormularzWypelnionyPole : IHasIntId
		{
			[AutoIncrement]
			[PrimaryKey]
			public int Id { get; set; }

			public string Wartosc { get; set; }
		}

		[Alias("StatusFormularza")]
		private class s32_017_StatusFormularza : IHasIntId
		{
			public s32_017_StatusFormularza()
			{
			}

			public s32_017_StatusFormularza(string nazwa)
			{
				Nazwa = nazwa;
			}

			[AutoIncrement]
			[PrimaryKey]
			public int Id { get; set; }

			public string Nazwa { get; set; }
		}

		/// <summary>
		/// Filled through the column aliases in queryCeny; IdPozycji becomes the dictionary key.
		/// </summary>
		private class PozycjaCenaPomocniczyObiekt
		{
			public long IdProduktu { get; set; }
			public int IdPozycji { get; set; }
			public decimal CenaNetto { get; set; }
			public string Waluta { get; set; }
		}

		private class ProduktyFakturyDokumentPomocniczyObiekt 
		{
			public int Id { get; set; }
			public string Nazwa { get; set; }
			public ProduktyFakturyDokumentPozycjaPomocniczyObiekt[] Pozycje { get; set; }
			public decimal WartoscFaktury { get; set; }
			public string Waluta { get; set; }
		}

		private class ProduktyFakturyDokumentPozycjaPomocniczyObiekt
		{
			public int Id { get; set; }
			public string Nazwa { get; set; }
			public string Jednostka { get; set; }
			public decimal IloscNaFakturze { get; set; }
			public decimal IloscReklamowana { get; set; }
			public string Opis { get; set; }
			public string Komentarz { get; set; }
			public string Status { get; set; }

			public decimal CenaNettoNaFakturze { get; set; }

			[Ignore]
			public decimal WartoscPozycji { get; set; }
			
			[JsonIgnore]
			[Ignore]
			public s32_017_StatusFormularza StatusPozycji { get; set; }
		}
		#endregion

		IEvrotecBllCalosc Calosc = CaloscBll.PobierzInstancje;

		public void Uruchom(IQueryWrapper dbContext)
		{

			string selectProduktFaktura = @"select pole.Id, pole.Wartosc from FormularzWypelnionyPole pole join FormularzPole poleFormularza on poleFormularza.Id = pole.FormularzPoleId where typ ='ProduktyFaktury'";
			var wartosci = Calosc.DostepDane.DbORM.Dictionary<int, string>(selectProduktFaktura);

			Dictionary<int, List<ProduktyFakturyDokumentPomocniczyObiekt>> produktyDokumentu = new Dictionary<int, List<ProduktyFakturyDokumentPomocniczyObiekt>>();
			foreach (var wartosc in wartosci)
			{
				List<ProduktyFakturyDokumentPomocniczyObiekt> produkty = null;
				try
				{
					produkty = EvroTec.Hurt.Model.Helpers.JSonHelper.Deserialize<List<ProduktyFakturyDokumentPomocniczyObiekt>>(wartosc.Value);
				}
				catch (Exception ex)
				{
					// The new message includes the raw value and the parser's error text.
					throw new Exception($"Nie udało się deserializować wartości: {wartosc.Value} - błąd: {ex.Message}");
				}

				produktyDokumentu.Add(wartosc.Key, produkty);
			}
			// Ids from all fields and documents are merged into one set; when it is empty, nothing
			// is queried or written.
			var idPozycji = produktyDokumentu.Values.SelectMany(x => x.SelectMany(y => y.Pozycje.Select(z => z.Id))).ToHashSet();

			if(!idPozycji.Any())
			{
				return;
			}
			// The ids are joined into one IN list, so a single query loads every needed price.
			string queryCeny = $@"select p.Id as IdPozycji, IdProduktu=p.ProduktId,CenaNetto = p.CenaNettoPoRabacie, Waluta =w.WalutaB2b from HistoriaDokumentuProdukt p join HistoriaDokumentu d on d.Id = p.DokumentId join Waluta w on w.Id = d.WalutaId where p.id in ({string.Join(", ", idPozycji)})";
			var ceny = Calosc.DostepDane.DbORM.SqlList<PozycjaCenaPomocniczyObiekt>(queryCeny).ToDictionary(x => x.IdPozycji, x => x);

			foreach (var produktyReklamacji in produktyDokumentu)
			{
				//przypisanie cen
				foreach(var produktPozycja in produktyReklamacji.Value)
				{
					string walutaPozycji = string.Empty;
					foreach(var pozycja in produktPozycja.Pozycje)
					{
						if (ceny.TryGetValue(pozycja.Id, out var cena))
						{
							pozycja.CenaNettoNaFakturze = cena.CenaNetto;
							// Currency comes from the first position that has a price. For
							// example, positions 5 and 7 with a price only for 7 (12.50, EUR) give
							// position 7 a CenaNettoNaFakturze of 12.50, leave 5 unchanged and set
							// the document's Waluta to EUR.
							if(string.IsNullOrEmpty(walutaPozycji))
							{
								walutaPozycji = cena.Waluta;
							}							
						}
					}
					// With no priced position, Waluta becomes an empty string and replaces any
					// stored value.
					produktPozycja.Waluta = walutaPozycji;
				}


				// Each field is re-serialized and saved whether or not any price was found.
				var wartosc = EvroTec.Hurt.Model.Helpers.JSonHelper.Serialize(produktyReklamacji.Value);
				Calosc.DostepDane.DbORM.UpdateOnly<s32_017_FormularzWypelnionyPole, string>(
					new s32_017_FormularzWypelnionyPole() { Wartosc = wartosc},
				p => p.Wartosc,
				x => x.Id == produktyReklamacji.Key
			);
			}

		}
	}
}
