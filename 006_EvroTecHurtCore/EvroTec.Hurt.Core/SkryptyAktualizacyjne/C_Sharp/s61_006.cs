/*
 * Moves every task row whose TypZadania is 'ActionOnClientProduct' into client product action
 * objects and then deletes those rows, in one transaction. Uruchom counts the rows already in
 * AkcjeNaProduktachKlienta, then reads the task rows that are not deleted and have a TypWlasciwy,
 * parsing the JSV parameters into a dictionary. Only when the count is zero is each task resolved
 * as an instance, given its order and comment, filled from its parameters by reflection, and
 * passed to IAkcjeNaProduktachKlientaProvider. Any exception rolls back and is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.Components.DictionaryAdapter;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.UnityDependencyResolver;
using ServiceStack.Text.Jsv;
using System.Reflection;
using EvroTec.Hurt.Model.Moduly;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s61_006 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Selects all columns; the callback reads only Id, Usuniete, TypWlasciwy,
        /// ParametryDynamiczne, ModulKolejnosc and Komentarz, by name.
        /// </summary>
        private string _zadaniaAkcjeNaProduktachQuery = "select * from Zadanie where TypZadania = 'ActionOnClientProduct'";
        /// <summary>
        /// Only "Aktywne" is renamed, to "Aktywny"; all other keys are used as stored.
        /// </summary>
        private Dictionary<string, string> slownikStarychINowychPol = new Dictionary<string, string>() {
            {"Aktywne","Aktywny" }
        };

        /// <summary>
        /// Holds one parsed task row, with the type already resolved and the parameters null when
        /// empty.
        /// </summary>
        class ZadanieOld
        {
            public int ModulKolejnosc { get; set; }
            public string Komentarz { get; set; }
            public int Id { get; set; }
            public Dictionary<string, object> ParametryDynamiczne { get; set; }
            public Type TypWlasciwy { get; set; }
        }
        public void Uruchom(IQueryWrapper dbContext)
        {
            var provider = Resolver.Resolve<IAkcjeNaProduktachKlientaProvider>();

            using (var transaction = dbContext.BeginTransaction())
            {
                try
                {
                    // Checks for existing actions inside the transaction, before reading the
                    // tasks.
                    var saDodaneModuly = SaAkcje(dbContext, transaction);
                    var zadaniaDoPrzeniesienia = PobierzZadaniaAkcjeNaProduktach(dbContext, transaction);
                    // Rows skipped as deleted or lacking a type do not count. If none remain, the
                    // method returns before the DELETE and Commit.
                    if (zadaniaDoPrzeniesienia.IsNullOrEmpty()) return;

                    // When actions already exist, nothing is added, but the task rows are still
                    // deleted.
                    if (!saDodaneModuly)
                    {
                        var nowyObiektList = WygenerujNoweObiekty(zadaniaDoPrzeniesienia);
                        provider.DodajAkcjeNaProduktachKlienta(nowyObiektList.ToArray());
                    }

                    // Deletes all 'ActionOnClientProduct' tasks, including the rows that were
                    // skipped while reading.
                    var deleteCommand = "DELETE FROM Zadanie WHERE  TypZadania = 'ActionOnClientProduct'";
                    dbContext.QueryHandler.ExecuteNonQuery(deleteCommand, transaction.DbTransaction);
                    transaction.Commit();
                }
                catch (Exception)
                {
                    // Rolls back and rethrows the original exception.
                    transaction.Rollback();
                    throw;
                }
            }
        }
        /// <summary>
        /// Returns true when COUNT(*) under the alias ilosc is at least 1. If the callback is never
        /// invoked, it returns false.
        /// </summary>
        public bool SaAkcje(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var ilosc = 0;
            dbContext.QueryHandler.ExecuteReader("select ilosc = COUNT(*) from AkcjeNaProduktachKlienta", (reader) =>
            {
                ilosc = (int)reader["ilosc"];
            },
                transaction.DbTransaction);
            return ilosc > 0;
        }

        /// <summary>
        /// Creates one action per task, in read order. Cron is not touched here.
        /// </summary>
        private List<AkcjaNaProduktachKlientaBaza> WygenerujNoweObiekty(List<ZadanieOld> zadaniaDoPrzeniesienia)
        {
            var modulyPlatformyZadaniaList = new EditableList<AkcjaNaProduktachKlientaBaza>();
            foreach (var zadanie in zadaniaDoPrzeniesienia)
            {
                var modulPlatformyZadanie = Resolver.ResolveTypeAsObject(zadanie.TypWlasciwy) as AkcjaNaProduktachKlientaBaza;
                modulPlatformyZadanie.TypModulu = zadanie.TypWlasciwy;
                modulPlatformyZadanie.KolejnoscModulu = zadanie.ModulKolejnosc;
                modulPlatformyZadanie.Komentarz = zadanie.Komentarz;
                // Parameters applied here can overwrite KolejnoscModulu or Komentarz when a key
                // matches such a writable property.
                UstawPropertyZPametrowWPodstawowymObiekcie(zadanie.ParametryDynamiczne, modulPlatformyZadanie);
                modulyPlatformyZadaniaList.Add(modulPlatformyZadanie);
            }

            return modulyPlatformyZadaniaList;
        }

        /// <summary>
        /// Each key is renamed if mapped, then matched case-insensitively to a public instance
        /// property. Its text is parsed by the JSV parser for that property's type and assigned.
        /// Missing or read-only properties are skipped.
        /// </summary>
        private void UstawPropertyZPametrowWPodstawowymObiekcie(Dictionary<string, object> parametryDynamiczneSlownik, AkcjaNaProduktachKlientaBaza modul)
        {
            if (parametryDynamiczneSlownik.IsNullOrEmpty()) return;
            Type modulType = modul.GetType();

            foreach (var param in parametryDynamiczneSlownik)
            {

                var key = param.Key;
                if (slownikStarychINowychPol.TryGetValue(param.Key, out var newKey))
                {
                    key = newKey;
                }

                var propInfo = modulType.GetProperty(key, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

                if (propInfo == null) continue;
                if (propInfo.CanWrite == false) continue;

                // For example, "true" stored for a bool property is parsed to true.
                var jsvConverter = JsvReader.GetParseFn(propInfo.PropertyType);
                var convertedData = jsvConverter(param.Value.ToString());
                propInfo.SetValue(modul, convertedData);
            }
        }

        /// <summary>
        /// Builds the task list from the rows the callback receives, within the caller's
        /// transaction.
        /// </summary>
        private List<ZadanieOld> PobierzZadaniaAkcjeNaProduktach(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var serializerJsv = new JsvSerializer<Dictionary<string, object>>();
            var zadaniaDoPrzeniesienia = new List<ZadanieOld>();
            dbContext.QueryHandler.ExecuteReader(_zadaniaAkcjeNaProduktachQuery, (reader) =>
            {
                var zadanieId = (int)reader["Id"];
                if ((bool)reader["Usuniete"]) return;

                var typWlasciwyTxt = reader["TypWlasciwy"]?.ToString();
                // A row with an empty TypWlasciwy is skipped silently rather than raising an
                // error.
                if (string.IsNullOrEmpty(typWlasciwyTxt)) return;
                // Quotes and whitespace are trimmed before the lookup. Type.GetType returns null
                // for a name it cannot find.
                var typ = Type.GetType(typWlasciwyTxt.Trim().Trim('"'));
                var parametryDynamiczneTxt = reader["ParametryDynamiczne"]?.ToString();
                Dictionary<string, object> parametryDynamiczneSlownik = null;
                // Empty parameter text leaves the dictionary null, so no properties are set later.
                if (!string.IsNullOrEmpty(parametryDynamiczneTxt))
                {
                    parametryDynamiczneSlownik = serializerJsv.DeserializeFromString(parametryDynamiczneTxt);
                }

                var kolejnoscModulu = (int)reader["ModulKolejnosc"];
                var komentarz = reader["Komentarz"]?.ToString();

                var zadanie = new ZadanieOld()
                {
                    Id = zadanieId,
                    ParametryDynamiczne = parametryDynamiczneSlownik,
                    TypWlasciwy = typ,
                    ModulKolejnosc = kolejnoscModulu,
                    Komentarz = komentarz

                };
                zadaniaDoPrzeniesienia.Add(zadanie);
            },
                transaction.DbTransaction);
            return zadaniaDoPrzeniesienia;
        }
    }
}
