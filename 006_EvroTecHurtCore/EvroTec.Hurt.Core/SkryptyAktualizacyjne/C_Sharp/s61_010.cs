/*
 * Moves point-rule records and their conditions out of the generic Zadanie table into the stores
 * managed by IRegulyPuntoweProvider, all under one transaction. Uruchom reads the rule rows,
 * clears the rows already in the RegulaPunktowa and WarunekRegulyPunktowej tables, and rebuilds
 * each rule row as an object of the class named in TypWlasciwy. It copies the row's JSV parameters
 * onto that object's matching properties and inserts it, then inserts the rule's child conditions
 * under the id the insert returned. The migrated Zadanie rows are deleted last. Any exception
 * rolls everything back and is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Moduly;
using EvroTec.Hurt.Model.Moduly.RegulyPunktowe;

using EvroTec.Hurt.UnityDependencyResolver;

using ServiceStack.Text;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s61_010 : ISkryptAktualizujacy
    {
		string _zadaniaRegulyPunktoweQuery = "select * from Zadanie where TypZadania = 'RegulaPunktowa'";
		string _warunkiRegulPktQuery = "select * from Zadanie where TypZadania = 'WarunekRegulyPunktowej'";
		/// <summary>
		/// These TypZadania values are also used as the names of the target tables that
		/// PobierzNoweIds reads ids from.
		/// </summary>
		string _regulaPunktowaNazwaTypZadania = "RegulaPunktowa";
		string _warunkiRegulyPunktowejTypZadania = "WarunekRegulyPunktowej";
		public void Uruchom(IQueryWrapper dbContext)
		{
			IRegulyPuntoweProvider _regulyPuntoweProvider = Resolver.Resolve<IRegulyPuntoweProvider>();
			using ITransactionManager transakcja = dbContext.BeginTransaction();
			try
			{
				var zadaniaRegulPunktDoPrzeniesienia = PobierzZadania(_zadaniaRegulyPunktoweQuery, dbContext, transakcja);
				// When no rule row survives the filters in PobierzZadania, the method returns
				// without changing anything and without committing.
				if(zadaniaRegulPunktDoPrzeniesienia.IsNullOrEmpty())
					return;
				// Ids already in the target tables are read inside the same transaction, so the
				// provider can remove them before the migrated records are inserted.
				var idsReguly = PobierzNoweIds(_regulaPunktowaNazwaTypZadania, dbContext, transakcja);
				var idsWarunkows = PobierzNoweIds(_warunkiRegulyPunktowejTypZadania, dbContext, transakcja);

				if (!idsReguly.IsNullOrEmpty() && !zadaniaRegulPunktDoPrzeniesienia.IsNullOrEmpty())
				{
					_regulyPuntoweProvider.UsunRegulyPunktowe(idsReguly);
				}

				var zadaniaWarunkiyRegulPkt = PobierzZadania(_warunkiRegulPktQuery, dbContext, transakcja);
				// Conditions are grouped by ParentId, which holds the Zadanie Id of their rule, so
				// the keys match those from WygenerujNoweObiekty. For example, conditions with
				// ParentId 12 attach to the rule built from Zadanie row 12.
				var warunkiRegulPktPogrupowane = zadaniaWarunkiyRegulPkt.GroupBy(x => x.ParentId.Value).ToDictionary(x => x.Key, x => x.ToList());

				if (!idsWarunkows.IsNullOrEmpty() && warunkiRegulPktPogrupowane.IsNullOrEmpty())
				{
					_regulyPuntoweProvider.UsunWarunkiPunktowe(idsWarunkows);
				}
				//dodajemy nowe reguly


				var nowaRegulaZZadania = WygenerujNoweObiekty(zadaniaRegulPunktDoPrzeniesienia);
				foreach (var regula in nowaRegulaZZadania)
				{
					var regulaBaza = regula.Value;
					// DodajRegule returns the id the rule gets in its new table. The conditions
					// must carry that id, not the old Zadanie Id.
					var idGenerowanejReguly = _regulyPuntoweProvider.DodajRegule(regulaBaza);

					// Conditions whose ParentId matches no migrated rule are not inserted, yet
					// UsunStareZadania still removes them.
					if (warunkiRegulPktPogrupowane.TryGetValue(regula.Key, out var warunkiNaJednaReguleWzadaniach))
					{
						var noweWarunki = WygenerujNoweObiektyWarunkow(warunkiNaJednaReguleWzadaniach, idGenerowanejReguly);
						_regulyPuntoweProvider.DodajWarunki(noweWarunki);
					}
				}
				// The old rows are deleted only after every insert has succeeded, inside the same
				// transaction, so a rollback leaves Zadanie intact.
				UsunStareZadania(dbContext, transakcja);
				transakcja.Commit();
			}
			catch (Exception)
			{
				transakcja.Rollback();
				throw;
			}
		}

		private List<WarunekRegulyPunktowejBaza> WygenerujNoweObiektyWarunkow(List<ZadanieOld> warunki, int idReguly)
		{
			// Maps old parameter keys onto the property names of the new condition classes. For
			// example, a stored Aktywne value is written to Aktywny.
			var slownikPolDoPodmiany = new Dictionary<string, string>()
			{
				{ "Aktywne", "Aktywny" },
				{ "OdwrocenieWarunku" , "WarunekMaDzialacOdwrotnie" }
			};
			List<WarunekRegulyPunktowejBaza> noweWarunki = new List<WarunekRegulyPunktowejBaza>();
			foreach (var warunek in warunki)
			{
				// The concrete class comes from the TypWlasciwy stored in the row. It is created
				// through the resolver and then used through the common condition base.
				var warunekBaza = Resolver.ResolveTypeAsObject(warunek.TypWlasciwy) as WarunekRegulyPunktowejBaza;
				warunekBaza.RegulaId = idReguly;
				warunekBaza.TypWarunku = warunek.TypWlasciwy;
				warunekBaza.KolejnoscWarunku = warunek.ModulKolejnosc;
				warunekBaza.Komentarz = warunek.Komentarz;
				UstawPropertyZPametrowWPodstawowymObiekcie(warunek.ParametryDynamiczne, warunekBaza, slownikPolDoPodmiany);
				noweWarunki.Add(warunekBaza);
			}
			return noweWarunki;
		}

		/// <returns>Klucz to id reguly W zadaniu, wartosc klucza to reguly z z tworzonymi obiektami inerfejsow i regulami bazodanowymi</returns>
		private Dictionary<int, RegulaPunktowaBaza> WygenerujNoweObiekty(List<ZadanieOld> zadaniaDoPrzeniesienia)
		{
			var slownikPolDoPodmiany = new Dictionary<string, string>()
			{
				{ "Aktywne", "Aktywny" },
			};
			Dictionary<int, RegulaPunktowaBaza> listaNowychObiektow = new Dictionary<int, RegulaPunktowaBaza>();
			foreach (var regulaPunktowa in zadaniaDoPrzeniesienia)
			{
				var regulaBaza = Resolver.ResolveTypeAsObject(regulaPunktowa.TypWlasciwy) as RegulaPunktowaBaza;
				regulaBaza.TypReguly = regulaPunktowa.TypWlasciwy;
				regulaBaza.KolejnoscReguly = regulaPunktowa.ModulKolejnosc;
				regulaBaza.Komentarz = regulaPunktowa.Komentarz;
				UstawPropertyZPametrowWPodstawowymObiekcie(regulaPunktowa.ParametryDynamiczne, regulaBaza, slownikPolDoPodmiany);
				// Keyed by the old Zadanie Id so Uruchom can pair each rule with its grouped
				// conditions. Dictionary.Add throws if two rows share an Id.
				listaNowychObiektow.Add(regulaPunktowa.Id,regulaBaza);
			}
			return listaNowychObiektow;
		}

		/// <summary>
		/// Renames keys through slownikPolDoPodmiany, then copies each dynamic parameter onto a
		/// public writable property found case-insensitively. Keys with no such property are
		/// skipped without error.
		/// </summary>
		private void UstawPropertyZPametrowWPodstawowymObiekcie<T>(Dictionary<string, object> parametryDynamiczneSlownik, T modul, Dictionary<string,string> slownikPolDoPodmiany)
		{
			if (parametryDynamiczneSlownik.IsNullOrEmpty())
			{
				return;
			}

			var typReguly = modul.GetType();
			foreach (var parametr in parametryDynamiczneSlownik)
			{
				var nazwaPola = parametr.Key;
				if(slownikPolDoPodmiany.TryGetValue(parametr.Key, out string polePodmiana))
				{
					nazwaPola = polePodmiana;
				}
				var property = typReguly.GetProperty(nazwaPola, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
				if (property != null && property.CanWrite)
				{
					// Each value is turned back into text and parsed by ServiceStack's JSV parser
					// for the property's type. For example, the text True becomes true for a bool
					// property.
					var value = JsvReader.GetParseFn(property.PropertyType)(parametr.Value.ToString());
					property.SetValue(modul, value);
				}
			}
		}

		/// <summary>
		/// Usuwa stare zadania
		/// </summary>
		/// <param name="dbContext"></param>
		/// <param name="transakcja"></param>
		private void UsunStareZadania(IQueryWrapper dbContext, ITransactionManager transakcja)
		{
			const string _usunZadaniaBoPrzeniesione = "DELETE FROM Zadanie WHERE TypZadania in ('RegulaPunktowa', 'WarunekRegulyPunktowej')";
			dbContext.QueryHandler.ExecuteNonQuery(_usunZadaniaBoPrzeniesione, transakcja.DbTransaction);
		}

		/// <summary>
		/// Pobiera zadania do przeniesienia
		/// </summary>
		/// <returns></returns>
		private List<ZadanieOld> PobierzZadania(string zapytaniePobierajaceZadania, IQueryWrapper dbContext, ITransactionManager transaction)
		{
			var serializer = new JsvSerializer<Dictionary<string, object>>();
			var zadaniaDoPrzeniesienia = new List<ZadanieOld>();
			dbContext.QueryHandler.ExecuteReader(zapytaniePobierajaceZadania, reader =>
			{
				// Id is read before the Usuniete check. Rows flagged as deleted, and rows with an
				// empty TypWlasciwy, are left out of the result.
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
				// Surrounding whitespace and double quotes are stripped before the type lookup, so
				// a quoted assembly-qualified name resolves like an unquoted one.
				var type = Type.GetType(typWlasciwy.Trim().Trim('\"'));
				var parametryDynamiczne = reader["ParametryDynamiczne"]?.ToString();
				Dictionary<string, object> parametryDynamiczneSlownik = null;
				if (!string.IsNullOrEmpty(parametryDynamiczne))
				{
					// ParametryDynamiczne holds JSV text. An empty column leaves the dictionary
					// null, which the property copier treats as nothing to set.
					parametryDynamiczneSlownik = serializer.DeserializeFromString(parametryDynamiczne);
				}
				var kolejnosc = (int)reader["ModulKolejnosc"];
				var komentarz = reader["Komentarz"]?.ToString();
				var parentId = reader["ParentId"] != DBNull.Value ? (int?)reader["ParentId"] : null;
				var daneKoszyka = new ZadanieOld
				{
					Id = idRekordu,
					ParametryDynamiczne = parametryDynamiczneSlownik, 
					TypWlasciwy = type, 
					ModulKolejnosc = kolejnosc, 
					Komentarz = komentarz,
					ParentId = parentId
				};

				zadaniaDoPrzeniesienia.Add(daneKoszyka);
			}, transaction.DbTransaction);
			return zadaniaDoPrzeniesienia;
		}

		/// <summary>
		/// Returns the Id values of the named table. The do/while stores the row the reader is on
		/// before calling Read, so that row is included.
		/// </summary>
		public int[] PobierzNoweIds(string tableName, IQueryWrapper dbContext, ITransactionManager transaction)
		{
			var ids = new List<int>();
			dbContext.QueryHandler.ExecuteReader($"select Id from {tableName}", reader =>
			{
				if (reader.HasRows)
				{
					do
					{
						int id = (int)reader["Id"];
						ids.Add(id);
					} while (reader.Read());
				}
			}, transaction.DbTransaction);

			return ids.ToArray();
		}
		/// <summary>
		/// Snapshot of one Zadanie row. ParentId is null when the column is DBNull; for conditions
		/// it links to the rule's Zadanie Id.
		/// </summary>
		private class ZadanieOld
		{
			public int ModulKolejnosc { get; set; }
			public string Komentarz { get; set; }
			public int Id { get; set; }
			public Dictionary<string, object> ParametryDynamiczne { get; set; }
			public Type TypWlasciwy { get; set; }
			public int? ParentId { get; set; }
		}
	}
}
