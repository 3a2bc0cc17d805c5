/*
 * Replaces page symbols with numeric Tresc Ids inside the dynamic parameters of selected
 * TrescKolumna rows. Uruchom loads a Symbol-to-Id map and the columns whose TypWlasciwy contains
 * one of five type fragments. It swaps the matching values for the keys in PropertisyDoPoprawy,
 * then writes the changed columns back in one batched UPDATE.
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
using ServiceStack.OrmLite;
using ServiceStack.Text;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_012 : ISkryptAktualizujacy
    {
		public IEvrotecBllCalosc Calosc = CaloscBll.PobierzInstancje;
		/// <summary>
		/// Builds a new set on every read; only these keys of ParametryDynamiczne are examined.
		/// </summary>
		public HashSet<string> PropertisyDoPoprawy
		{
			get
			{
				HashSet<string> propertisy = new HashSet<string>
				{
					"SymbolOpisGrupy",
					"PlatnoscDane",
					"SymbolStronaPoprzednia",
					"SymbolOpisKategorii",
					"SymbolStrony",
				};

				return propertisy;
			}

		}

		public void Uruchom(IQueryWrapper dbContext)
		{
			var idTresci = Calosc.DostepDane.DbORM
				.Dictionary<string, int>(
				@"SELECT Symbol, Id FROM Tresc WHERE Symbol IS NOT NULL");

			var kolumnyDoPoprawy = Calosc.DostepDane.DbORM
				.SqlList<TrescKolumna>(
				@"SELECT * FROM TrescKolumna WHERE TypWlasciwy like '%KontrolkiTresci.Dokumenty.Dokumenty%' 
                    or TypWlasciwy like '%KontrolkiTresci.ListaProduktow%' or TypWlasciwy like '%KontrolkiTresci.Producenci%' or TypWlasciwy like '%OrkuszkiBloga%' or TypWlasciwy like '%OrkuszkiProduktu%' ");

			List<TrescKolumna> kolumnyDoUpdate = new List<TrescKolumna>();
			foreach (var kolumna in kolumnyDoPoprawy)
			{
				foreach (var propertis in PropertisyDoPoprawy)
				{
					// A value is replaced only when the key exists and its string form is a known
					// symbol. For example, SymbolStrony "abc" with a Tresc row whose Symbol is
					// "abc" and Id is 42 becomes 42.
					if (kolumna.ParametryDynamiczne.TryGetValue(propertis, out object wartosc) && idTresci.TryGetValue(Convert.ToString(wartosc), out var idTresciWartosc))
					{
						kolumna.ParametryDynamiczne[propertis] = idTresciWartosc;
						// A column is added once per replaced key, so it can appear several times;
						// each copy is the same object and serializes the same final dictionary.
						kolumnyDoUpdate.Add(kolumna);
					}
				}
			}

			if (kolumnyDoUpdate.Any())
			{
				var szablonZapytania = "UPDATE TrescKolumna SET ParametryDynamiczne = '{0}' WHERE ID = {1}";
				// Parameters are serialized to JSV with single quotes doubled, and statements are
				// joined with semicolons.
				string query = String.Join(";", kolumnyDoUpdate.Select(x => String.Format(szablonZapytania, x.ParametryDynamiczne.ToJsv().Replace("'", "''"), x.Id)));
				Calosc.DostepDane.DbORM.ExecuteNonQuery(query);
			}
		}
	}
}
