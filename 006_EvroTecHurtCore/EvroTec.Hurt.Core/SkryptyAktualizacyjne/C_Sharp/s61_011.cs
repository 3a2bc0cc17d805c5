/*
 * Moves basket rules and their conditions from the generic Zadanie table into the stores managed
 * by IRegulyKoszykaProvider inside one transaction, then drops the Zadanie table. Uruchom first
 * inserts every rule and records which new id each old Zadanie Id received. A second pass rewrites
 * rule properties that point to other rules by old id and saves those rules again. A third pass
 * inserts conditions under the new rule ids, with their own references rewritten the same way.
 * Rows whose stored type cannot be resolved are skipped.
 */
using ServiceStack.Text;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Moduly;
using EvroTec.Hurt.UnityDependencyResolver;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
	public class s61_011 : ISkryptAktualizujacy
	{
		/// <summary>
		/// Rows whose TypWlasciwy contains WarunkiKoszyka are excluded here and picked up by the
		/// conditions query instead, even when their TypZadania is RegulaKoszyka. Conditions must
		/// also have a ParentId.
		/// </summary>
		string _regulyKoszykaQuery = "SELECT * FROM Zadanie WHERE TypZadania = 'RegulaKoszyka' and TypWlasciwy not like '%WarunkiKoszyka%'";
		string _warunkiRegulyKoszykaQuery = "SELECT * FROM Zadanie WHERE (TypZadania = 'WarunekRegulyKoszyka' or TypWlasciwy like '%WarunkiKoszyka%') and ParentId is not null";
		string _regulaKoszykaNazwaTypZadania = "RegulaKoszyka";
		string _warunkiRegulyKoszykaNazwaTypZadania = "WarunekRegulyKoszyka";
		/// <summary>
		/// Keyed by the runtime class name (Type.Name, without namespace) of a rule or condition.
		/// Each value lists the properties holding old Zadanie Ids that must be replaced by new
		/// rule ids. A rule class listed here also takes part in the second update pass in Uruchom.
		/// </summary>
		private static readonly Dictionary<string, string[]> _mapaNazwPropertyDoZamianyId = new Dictionary<string, string[]>()
		{
			{ "SposobDostawy", new[] { "IdSposobowDostawy" } },
			{ "SposobPlatnosci", new[] { "IdSposobowPlatnosci" } },
			{ "UruchomionaWczesniejRegula", new[] { "IdRegul" } },
			{ "SprawdzWymiaryPlikuDodanegoWKoszykuPDF", new[] { "IdPolaDodatkowegoKoszyka" } },
			{ "PoleDodatkoweMaWybranaWartosc", new[] { "IdPola" } },
			{ "KomunikatDarmowaDostawa", new[] { "IdSpososbowDostawyDoPominiecia" } }
		};

		public void Uruchom(IQueryWrapper dbContext)
		{
			IRegulyKoszykaProvider _regulyKoszykaProvider = Resolver.Resolve<IRegulyKoszykaProvider>();
			using ITransactionManager transakcja = dbContext.BeginTransaction();
			try
			{
				var zadaniaDoPrzeniesienia = PobierzZadania(_regulyKoszykaQuery, dbContext, transakcja);

				if (zadaniaDoPrzeniesienia.IsNullOrEmpty())
				{
					return;
				}


				// Ids already in the target tables are read in the same transaction and handed to
				// the provider for removal before the inserts.
				var idsReguly = PobierzNoweIds(_regulaKoszykaNazwaTypZadania, dbContext, transakcja);
				var idsWarunkow = PobierzNoweIds(_warunkiRegulyKoszykaNazwaTypZadania, dbContext, transakcja);

				if (!idsReguly.IsNullOrEmpty() && !zadaniaDoPrzeniesienia.IsNullOrEmpty())
				{
					_regulyKoszykaProvider.UsunRegulyKoszyka(idsReguly);
				}

				// A null ParentId cannot reach GroupBy below, because this query filters on
				// ParentId is not null.
				var zadaniaWarunkowJalikolwiek = PobierzZadania(_warunkiRegulyKoszykaQuery, dbContext, transakcja);
				//Grupujemy zadania z warunkami po id regulki z zadan do ktorej sie odwoluja
				var warunkiRegulasjalikolwiek = zadaniaWarunkowJalikolwiek.GroupBy(x => x.ParentId.Value).ToDictionary(x => x.Key, x => x.ToList());

				if (!idsWarunkow.IsNullOrEmpty() && warunkiRegulasjalikolwiek.IsNullOrEmpty())
				{
					_regulyKoszykaProvider.UsunWarunkiKoszyka(idsWarunkow);
				}

				//dodajemy nowe rgegulki koszyka
				var nowaRegulaZZadania = WygenerujNoweObiektyRegul(zadaniaDoPrzeniesienia);
				// Maps each old Zadanie Id to the id returned by DodajRegule; for example, rule
				// row 12 stored as 40 gives the entry 12 to 40. The later passes need the map
				// complete, so all rules are inserted first.
				var mapaIdRegul = new Dictionary<int, int>();
				
				foreach (var regula in nowaRegulaZZadania)
				{
					int regulaId = _regulyKoszykaProvider.DodajRegule(regula.Value);
					// The object keeps its new id, so the later AktualizujParametryReguly call
					// receives it.
					regula.Value.Id = regulaId;
					mapaIdRegul[regula.Key] = regulaId;
				}

				//Regulki zType mogaa uruchamiane wczesniej inne regulki musza byc wykonane po pozostalych regulach.
				foreach (var regula in nowaRegulaZZadania)
				{
					// Only rule classes named in _mapaNazwPropertyDoZamianyId are rewritten and
					// saved again. A rule can point to one inserted after it, which is why this
					// pass waits until mapaIdRegul is full.
					if (_mapaNazwPropertyDoZamianyId.ContainsKey(regula.Value.GetType().Name))
					{
						PodmienIdRegulWObiecie(regula.Value, mapaIdRegul);
						_regulyKoszykaProvider.AktualizujParametryReguly(regula.Value);
					}
				}
				//Dodawanie warunków do reguł koszyka


				foreach (var regula in nowaRegulaZZadania)
				{
					if (warunkiRegulasjalikolwiek.TryGetValue(regula.Key, out var warunkiNaJednaReguleWzadaniach))
					{
						// The indexer cannot miss: the first pass added every key of
						// nowaRegulaZZadania to mapaIdRegul.
						var idGenerowanejReguly = mapaIdRegul[regula.Key];
						var noweWarunki = WygenerujNoweObiektyWarunkow(warunkiNaJednaReguleWzadaniach, idGenerowanejReguly, mapaIdRegul);
						_regulyKoszykaProvider.DodajWarunki(noweWarunki);
					}
				}

				// Old basket rows are deleted inside the transaction, after all inserts and
				// updates.
				UsunStareZadania(dbContext, transakcja);
				transakcja.Commit();
			}
			catch (Exception)
			{
				transakcja.Rollback();
				throw;
			}
			// Runs only after a successful commit, because the early return and the rethrow both
			// leave Uruchom before this line. It is passed no transaction.
			dbContext.QueryHandler.ExecuteNonQuery(@"IF OBJECT_ID('dbo.Zadanie', 'U') IS NOT NULL DROP TABLE dbo.Zadanie",null);
		}

		/// <returns>Klucz to id reguly W zadaniu, wartosc klucza to reguly z z tworzonymi obiektami inerfejsow i regulami bazodanowymi</returns>
		private Dictionary<int, RegulaKoszykaBaza> WygenerujNoweObiektyRegul(List<ZadanieOld> zadaniaDoPrzeniesienia)
		{
			var slownikPolDoPodmiany = new Dictionary<string, string>()
			{
				{ "Aktywne", "Aktywny" },
			};
			Dictionary<int, RegulaKoszykaBaza> listaNowychObiektow = new Dictionary<int, RegulaKoszykaBaza>();
			foreach (var regulaKoszyka in zadaniaDoPrzeniesienia)
			{
				var regulaKoszykaBaza = Resolver.ResolveTypeAsObject(regulaKoszyka.TypWlasciwy) as RegulaKoszykaBaza;
				regulaKoszykaBaza.TypReguly = regulaKoszyka.TypWlasciwy;
				regulaKoszykaBaza.KolejnoscReguly = regulaKoszyka.ModulKolejnosc;
				regulaKoszykaBaza.Komentarz = regulaKoszyka.Komentarz;
				UstawPropertyZParametrowWPodstawowymObiekcie(regulaKoszyka.ParametryDynamiczne, regulaKoszykaBaza, slownikPolDoPodmiany);
				// Keyed by the old Zadanie Id. This key drives both the id map and the lookup of
				// grouped conditions.
				listaNowychObiektow.Add(regulaKoszyka.Id, regulaKoszykaBaza);
			}
			return listaNowychObiektow;
		}

		private List<WarunekRegulyKoszykaBaza> WygenerujNoweObiektyWarunkow(List<ZadanieOld> warunki, int idReguly, Dictionary<int, int> mapaIdRegul)
		{
			var slownikPolDoPodmiany = new Dictionary<string, string>()
			{
				{ "Aktywne", "Aktywny" },
				{ "OdwrocenieWarunku" , "WarunekMaDzialacOdwrotnie" }
			};
			List<WarunekRegulyKoszykaBaza> noweWarunki = new List<WarunekRegulyKoszykaBaza>();
			foreach (var warunek in warunki)
			{
				var warunekRegulyKoszykaBaza = Resolver.ResolveTypeAsObject(warunek.TypWlasciwy) as WarunekRegulyKoszykaBaza;
				warunekRegulyKoszykaBaza.RegulaId = idReguly;
				warunekRegulyKoszykaBaza.TypWarunku = warunek.TypWlasciwy;
				warunekRegulyKoszykaBaza.KolejnoscWarunku = warunek.ModulKolejnosc;
				warunekRegulyKoszykaBaza.Komentarz = warunek.Komentarz;
				UstawPropertyZParametrowWPodstawowymObiekcie(warunek.ParametryDynamiczne, warunekRegulyKoszykaBaza, slownikPolDoPodmiany);
				// Listed condition classes get their old rule ids rewritten after the parameters
				// are copied, so the parsed values are the ones replaced.
				PodmienIdRegulWObiecie(warunekRegulyKoszykaBaza, mapaIdRegul);
				noweWarunki.Add(warunekRegulyKoszykaBaza);
			}
			return noweWarunki;
		}

		/// <summary>
		/// Podmienia wartosci id typu int lub array int dla określonych property z modelu
		/// </summary>
		private void PodmienIdRegulWObiecie(object obiekt, Dictionary<int, int> mapaIdRegul)
		{
			// An empty or null map leaves the object unchanged. So does a class name absent from
			// _mapaNazwPropertyDoZamianyId.
			if (mapaIdRegul == null || mapaIdRegul.Count == 0)
			{
				return;
			}

			var nazwaTypu = obiekt.GetType().Name;
			if (!_mapaNazwPropertyDoZamianyId.TryGetValue(nazwaTypu, out var propertiesToReplace))
			{
				return;
			}

			var type = obiekt.GetType();
			foreach (var propertyName in propertiesToReplace)
			{
				// Unlike the parameter copier, this lookup is case-sensitive. Missing, read-only,
				// write-only or null-valued properties are skipped.
				var property = type.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
				if(property is null || !property.CanRead || !property.CanWrite)
				{
					continue;
				}
				var value = property.GetValue(obiekt);
				if (value == null)
				{
					continue;
				}

				// Ids found in the map are replaced and others are kept. For example, with the map
				// 5 to 42, an int 5 becomes 42 and an int[] of 5 and 7 becomes 42 and 7.
				if (value is int intValue)
				{
					if (mapaIdRegul.TryGetValue(intValue, out int newIntValue))
					{
						property.SetValue(obiekt, newIntValue);
					}
				}
				else if (value is long longValue)
				{
					// A long id is looked up only when it fits in int, and the replacement is
					// written back as a long. A value of 3000000000 stays as it is.
					if (longValue >= int.MinValue && longValue <= int.MaxValue && mapaIdRegul.TryGetValue((int)longValue, out int newIntValue))
					{
						property.SetValue(obiekt, (long)newIntValue);
					}
				}
				else if (value is int[] intArrayValue)
				{
					var newIntArrayValue = intArrayValue.Select(id => mapaIdRegul.TryGetValue(id, out int newId) ? newId : id).ToArray();
					property.SetValue(obiekt, newIntArrayValue);
				}
				else if (value is long[] longArrayValue)
				{
					// Elements outside the int range, or not in the map, keep their value; the
					// result is a new long array.
					var newLongArrayValue = longArrayValue.Select(id => 
						id >= int.MinValue && id <= int.MaxValue && mapaIdRegul.TryGetValue((int)id, out int newId) 
							? newId 
							: id).ToArray();
					property.SetValue(obiekt, newLongArrayValue);
				}
			}
		}

		/// <summary>
		/// Keys are renamed through slownikPolDoZmianyNazwy and matched case-insensitively to
		/// public writable properties. Each value's text is parsed by the JSV parser for the
		/// property's type, and unmatched keys are ignored.
		/// </summary>
		private void UstawPropertyZParametrowWPodstawowymObiekcie<T>(Dictionary<string, object> parametryDynamiczne, T obiekt, Dictionary<string,string> slownikPolDoZmianyNazwy)
		{
			if (parametryDynamiczne.IsNullOrEmpty())
			{
				return;
			}
			var typRegulyKoszyka = obiekt.GetType();
			foreach (var parametr in parametryDynamiczne)
			{
				var nazwaPola = parametr.Key;
				if(slownikPolDoZmianyNazwy.TryGetValue(parametr.Key, out string polePodmiana))
				{
					nazwaPola = polePodmiana;
				}
				var property = typRegulyKoszyka.GetProperty(nazwaPola, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
				if (property != null && property.CanWrite)
				{
					var value = JsvReader.GetParseFn(property.PropertyType)(parametr.Value.ToString());
					property.SetValue(obiekt, value);
				}
			}
		}

		/// <summary>
		/// Pobiera zadania do przeniesienia
		/// </summary>
		/// <returns></returns>
		private List<ZadanieOld> PobierzZadania(string zapytanie, IQueryWrapper dbContext, ITransactionManager transakcja)
		{
			var serializer = new JsvSerializer<Dictionary<string, object>>();
			var zadania = new List<ZadanieOld>();
			dbContext.QueryHandler.ExecuteReader(zapytanie, reader =>
			{
				// Deleted rows are skipped, as are rows without TypWlasciwy and rows whose type
				// Type.GetType cannot find. Such rows are neither migrated nor grouped, though the
				// final delete still removes them.
				var idRekordu = (int)reader["Id"];
				var usuniete = (bool)reader["Usuniete"];
				if (usuniete)
				{
					return;
				}
				var typWlasciwy = reader["TypWlasciwy"]?.ToString();
				if (string.IsNullOrEmpty(typWlasciwy))
				{
					return;
				}
				var type = Type.GetType(typWlasciwy.Trim().Trim('\"'));
				if (type == null)
					return;
				var parametryDynamiczne = reader["ParametryDynamiczne"]?.ToString();
				Dictionary<string, object> parametryDynamiczneSlownik = null;
				if (!string.IsNullOrEmpty(parametryDynamiczne))
				{
					parametryDynamiczneSlownik = serializer.DeserializeFromString(parametryDynamiczne);
				}
				var kolejnosc = (int)reader["ModulKolejnosc"];
				var komentarz = reader["Komentarz"]?.ToString();
				// ParentId becomes null for DBNull; otherwise the cast expects an int column.
				var parentId = reader["ParentId"] != DBNull.Value ? (int?)reader["ParentId"] : null;
				zadania.Add(new ZadanieOld
				{
					Id = idRekordu,
					TypWlasciwy = type,
					ParametryDynamiczne = parametryDynamiczneSlownik,
					ModulKolejnosc = kolejnosc,
					Komentarz = komentarz,
					ParentId = parentId
				});
			}, transakcja.DbTransaction);
			return zadania;
		}

		/// <summary>
		/// Collects every Id of the named table. The do/while adds the row the reader is on before
		/// advancing with Read.
		/// </summary>
		private int[] PobierzNoweIds(string nazwaTabeli, IQueryWrapper dbContext, ITransactionManager transakcja)
		{
			var ids = new List<int>();
			dbContext.QueryHandler.ExecuteReader($"SELECT Id FROM {nazwaTabeli}", reader =>
			{
				if (reader.HasRows)
				{
					do
					{
						ids.Add((int)reader["Id"]);
					} while (reader.Read());
				}
			}, transakcja.DbTransaction);
			return ids.ToArray();
		}

		/// <summary>
		/// Usuwa stare zadania
		/// </summary>
		/// <param name="dbContext"></param>
		/// <param name="transakcja"></param>
		private void UsunStareZadania(IQueryWrapper dbContext, ITransactionManager transakcja)
		{
			const string _usunZadaniaBoPrzeniesione = "DELETE FROM Zadanie WHERE TypZadania IN ('RegulaKoszyka', 'WarunekRegulyKoszyka')";
			dbContext.QueryHandler.ExecuteNonQuery(_usunZadaniaBoPrzeniesione, transakcja.DbTransaction);
		}
		/// <summary>
		/// Snapshot of one Zadanie row, used only during this migration.
		/// </summary>
		private class ZadanieOld
		{
			public int Id { get; set; }
			public Type TypWlasciwy { get; set; }
			public Dictionary<string, object> ParametryDynamiczne { get; set; }
			public int ModulKolejnosc { get; set; }
			public string Komentarz { get; set; }
			public int? ParentId { get; set; }
		}
	}
}
