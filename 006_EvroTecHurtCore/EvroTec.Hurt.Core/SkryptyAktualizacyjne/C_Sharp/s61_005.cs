/*
 * Moves every task row whose TypZadania is 'ModulPlatformy' into platform-module objects and then
 * deletes those rows, all inside one transaction. Uruchom first counts the rows already in
 * ModulPlatformy, then reads the task rows that are not marked deleted, turning TypWlasciwy text
 * into a Type and ParametryDynamiczne JSV text into a dictionary. Only when the count is zero is
 * each task resolved as an instance of its type, given its order and comment, cleared of Cron,
 * filled from its parameters by reflection, and passed to IModulyPlatformyProvider. Any exception
 * rolls back and is rethrown.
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
    public class s61_005 : ISkryptAktualizujacy
    {
        /// <summary>
        /// The TypZadania filter here matches the DELETE in Uruchom. Usuniete is read only so that
        /// deleted rows can be skipped.
        /// </summary>
        private string _zadaniaModulyPlatformyQuery = "select Id, Usuniete,TypWlasciwy, ParametryDynamiczne,ModulKolejnosc,  Komentarz  from Zadanie where TypZadania = 'ModulPlatformy'";
        /// <summary>
        /// Renames old parameter keys before the property lookup. For example, a stored key
        /// "Aktywne" is looked up as the property "Aktywny". Keys that are not listed here are used
        /// unchanged.
        /// </summary>
        private Dictionary<string, string> slownikStarychINowychPol = new Dictionary<string, string>() {
            {"Aktywne","Aktywny" },
            {"OstatnieUruchomienieStart", "DataOstatniegoUruchomieniaStart" },
            {"OstatnieUruchomienieKoniec", "DataOstatniegoUruchomieniaKoniec" }
        };


        /// <summary>
        /// Holds one task row after parsing. TypWlasciwy is already a resolved Type, and
        /// ParametryDynamiczne is null when the column was empty.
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
            var modulyPlatformyProvider = Resolver.Resolve<IModulyPlatformyProvider>();
            using (var transaction = dbContext.BeginTransaction())
            {
                try
                {
                    // The count is taken inside the same transaction, before the task rows are
                    // read.
                    var saDodaneModuly = SaDodaneModuly(dbContext, transaction);
                    var zadaniaDoPrzeniesienia = PobierzZadaniaModulyPlatformy(dbContext, transaction);
                    // With no qualifying rows, the method returns before the DELETE and before
                    // Commit.
                    if (zadaniaDoPrzeniesienia.IsNullOrEmpty()) return;

                    // If ModulPlatformy already has any row, nothing is added, but the task rows
                    // are still deleted below. A second run therefore does not add the modules
                    // twice.
                    if (!saDodaneModuly)
                    {
                        var nowyObiektList = WygenerujNoweObiekty(zadaniaDoPrzeniesienia);
                        modulyPlatformyProvider.DodajModulyPlatformy(nowyObiektList.ToArray());
                    }

                    // This removes all 'ModulPlatformy' tasks, including the rows skipped as
                    // Usuniete while reading.
                    var deleteCommand = "DELETE FROM Zadanie WHERE  TypZadania = 'ModulPlatformy'";
                    dbContext.QueryHandler.ExecuteNonQuery(deleteCommand, transaction.DbTransaction);
                    transaction.Commit();
                }
                catch (Exception)
                {
                    // Rolls back and then rethrows, so the caller still sees the original
                    // exception.
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads COUNT(*) under the alias ilosc and returns true for one or more rows. If the
        /// callback never runs, ilosc stays 0 and the result is false.
        /// </summary>
        public bool SaDodaneModuly(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var ilosc = 0;
            dbContext.QueryHandler.ExecuteReader("select ilosc = COUNT(*) from ModulPlatformy ", (reader) =>
                {
                    ilosc = (int)reader["ilosc"];
                },
                transaction.DbTransaction);
            return ilosc > 0;
        }

        /// <summary>
        /// Builds one module per task, in the order the rows were read.
        /// </summary>
        private List<ModulPlatformyBaza> WygenerujNoweObiekty(List<ZadanieOld> zadaniaDoPrzeniesienia)
        {
            var modulyPlatformyZadaniaList = new EditableList<ModulPlatformyBaza>();
            foreach (var zadanie in zadaniaDoPrzeniesienia)
            {
                if (zadanie.TypWlasciwy == null)
                    throw new Exception($"Błąd w skrypcie przenoszenia modułów platformy - dla modułu id: {zadanie.Id} {zadanie.Komentarz} -brak {"TypWlasciwy"}");

                // The resolver creates an instance of the stored type, which is then treated as
                // ModulPlatformyBaza.
                var modulPlatformyZadanie = Resolver.ResolveTypeAsObject(zadanie.TypWlasciwy) as ModulPlatformyBaza;
                modulPlatformyZadanie.TypModulu = zadanie.TypWlasciwy;
                modulPlatformyZadanie.KolejnoscModulu = zadanie.ModulKolejnosc;
                modulPlatformyZadanie.Komentarz = zadanie.Komentarz;
                modulPlatformyZadanie.Cron = null;
                // Parameters are applied after the fixed fields, so a parameter whose key matches
                // a public writable property such as Komentarz overwrites the value set just
                // above.
                UstawPropertyZPametrowWPodstawowymObiekcie(zadanie.ParametryDynamiczne, modulPlatformyZadanie);
                modulyPlatformyZadaniaList.Add(modulPlatformyZadanie);
            }
          
            return modulyPlatformyZadaniaList;
        }

        /// <summary>
        /// For each parameter, the key is renamed if mapped, a public instance property is found by
        /// that name ignoring case, the value's text is parsed with the ServiceStack JSV parser for
        /// the property's type, and the result is assigned. A null or empty dictionary leaves the
        /// module unchanged.
        /// </summary>
        private void UstawPropertyZPametrowWPodstawowymObiekcie(Dictionary<string, object> parametryDynamiczneSlownik, ModulPlatformyBaza modul)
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

                // Keys with no matching property, and read-only properties, are skipped without
                // error.
                if (propInfo == null) continue;
                if (propInfo.CanWrite == false) continue;
                      
                // The value is first turned into text. For example, "5" stored for an int property
                // is parsed to 5 before SetValue.
                var jsvConverter = JsvReader.GetParseFn(propInfo.PropertyType);
                var convertedData = jsvConverter(param.Value.ToString());
                propInfo.SetValue(modul, convertedData);
            }
        }

        /// <summary>
        /// Collects a ZadanieOld for each row the reader callback receives, inside the caller's
        /// transaction.
        /// </summary>
        private List<ZadanieOld> PobierzZadaniaModulyPlatformy(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var serializerJsv = new JsvSerializer<Dictionary<string, object>>();
            var zadaniaDoPrzeniesienia = new List<ZadanieOld>();
            dbContext.QueryHandler.ExecuteReader(_zadaniaModulyPlatformyQuery, (reader) =>
            {
                var zadanieId = (int)reader["Id"];
                // Deleted rows are skipped before type resolution, so a bad type on a deleted row
                // does not throw.
                if ((bool)reader["Usuniete"]) return;
                var komentarz = reader["Komentarz"]?.ToString();
                var typWlasciwyTxt = reader["TypWlasciwy"]?.ToString();
                // The type is resolved while reading, so an unknown type throws before any module
                // is created.
                var typ = PobierzTypModuluPlatformy(zadanieId, typWlasciwyTxt, komentarz);
                var parametryDynamiczneTxt = reader["ParametryDynamiczne"]?.ToString();
                Dictionary<string, object> parametryDynamiczneSlownik = null;
                // Null or empty parameter text leaves the dictionary null, which means there is
                // nothing to apply.
                if (!string.IsNullOrEmpty(parametryDynamiczneTxt))
                {
                    parametryDynamiczneSlownik = serializerJsv.DeserializeFromString(parametryDynamiczneTxt);
                }

                var kolejnoscModulu = (int)reader["ModulKolejnosc"];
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

        /// <summary>
        /// Resolves the stored type name, first as written and then through a fallback lookup. It
        /// throws when the name is empty or neither lookup succeeds.
        /// </summary>
        public Type PobierzTypModuluPlatformy(int id, string typWlasciwy, string komentarz)
        {
            if (string.IsNullOrEmpty(typWlasciwy))
            {
                throw new Exception($"Błąd w skrypcie przenoszenia modułów platformy - dla modułu id: {id} {komentarz} - brak {"typWlasciwy"} w SQL");
            }
            // Trims whitespace and surrounding double quotes, so "\"A.B.Modul, Asm\"" is looked up
            // as A.B.Modul, Asm.
            var type = Type.GetType(typWlasciwy.Trim().Trim('"'));
            if (type == null)
            {
                // The fallback keeps the text before the first comma and the part after its last
                // dot. For example, "X.Y.Modul, Stare" gives Modul, which is then looked up in the
                // EvroTec.Hurt.ModulyPlatformy namespace and assembly.
                var fullName = typWlasciwy.Split(',')[0].Trim();
                var Name = fullName.Substring(fullName.LastIndexOf('.') + 1);
                type = Type.GetType($"EvroTec.Hurt.ModulyPlatformy.{Name}, EvroTec.Hurt.ModulyPlatformy");
            }

            if (type == null)
                throw new Exception($"Błąd w skrypcie przenoszenia modułów platformy - dla modułu id: {id} {komentarz} - nie można znaleźć typu {typWlasciwy}");

            return type;
        }

    }
}
