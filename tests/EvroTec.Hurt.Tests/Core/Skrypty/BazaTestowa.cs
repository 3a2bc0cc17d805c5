/*
 * Wraps a SQLite file created for a single test. The constructor opens an OrmLite connection
 * inside a QueryWrapper and, by default, builds the schema with SqlScriptUpdater. The helpers run
 * SQL, seed and read back content controls whose parameters are stored as JSV text, and run a
 * chosen family of C# update scripts. Dispose closes the connection and deletes the file, so tests
 * create the object in a using block.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.Updaters;
using EvroTec.Hurt.Core.Wrappers;
using ServiceStack.OrmLite;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Tests.Core.Skrypty
{
    /// <summary>
    /// Plik SQLite założony na czas testu (tabele w bazie dbo), ze schematem Core nałożonym przez SqlScriptUpdater.
    /// </summary>
    internal sealed class BazaTestowa : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps tests from sharing a file.
        /// </summary>
        private readonly string plik = Path.Combine(Path.GetTempPath(), "skrypty_" + Guid.NewGuid().ToString("N") + ".sqlite");

        public BazaTestowa(bool zeSchematem = true)
        {
            Db = new QueryWrapper((DbConnection)new OrmLiteConnectionFactory("Data Source=" + plik).OpenDbConnection());
            // Passing false leaves the database empty, so a test can set the version and run the
            // updater itself.
            if (zeSchematem)
            {
                new SqlScriptUpdater(Db).UpdateDatabase();
            }
        }

        public QueryWrapper Db { get; }

        public void Wykonaj(string sql) => Db.QueryHandler.ExecuteNonQuery(sql);

        public string Tekst(string sql) => Db.QueryHandler.ExecuteScalar<string>(sql);

        public long Liczba(string sql) => Db.QueryHandler.ExecuteScalar<long>(sql);

        public void Kontrolka(int id, string typ, Dictionary<string, object> parametry)
        {
            // Only the JSV text has its single quotes doubled to stay a valid SQL literal; id and
            // typ are inserted exactly as given.
            Wykonaj($"INSERT INTO dbo.TrescKolumna (Id, TypWlasciwy, ParametryDynamiczne) VALUES ({id}, '{typ}', '{Jsv(parametry).Replace("'", "''")}')");
        }

        public Dictionary<string, object> ParametryKontrolki(int id)
        {
            // Reads the column back and parses it with the same JSV serializer that Kontrolka
            // writes with.
            return new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(Tekst($"SELECT ParametryDynamiczne FROM dbo.TrescKolumna WHERE Id = {id}"));
        }

        public static string Jsv<T>(T wartosc) => new JsvSerializer<T>().SerializeToString(wartosc);

        /// <summary>
        /// Uruchamia aktualizator skryptów C#, w którym działają tylko skrypty podanej rodziny; pozostałe skrypty Core są pomijane.
        /// </summary>
        public void UruchomSkrypty(params Type[] rodzina)
        {
            // Family types are created with Activator, so they need a public parameterless
            // constructor. Every other script type the updater asks for gets the no-op Pominiety.
            new CSharpScriptUpdater(Db, typ => rodzina.Contains(typ) ? (ISkryptAktualizujacy)Activator.CreateInstance(typ) : new Pominiety()).WykonajSkryptyCSharp();
        }

        public void Dispose()
        {
            // The connection is disposed before the file is deleted, so the file is released
            // first.
            Db.Dispose();
            File.Delete(plik);
        }

        /// <summary>
        /// A script that does nothing, used in place of the skipped scripts.
        /// </summary>
        private class Pominiety : ISkryptAktualizujacy
        {
            public void Uruchom(IQueryWrapper dbContext)
            {
            }
        }
    }
}
