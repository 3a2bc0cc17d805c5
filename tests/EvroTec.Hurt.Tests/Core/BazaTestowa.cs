/*
 * Gives each test its own SQLite database in a new temp file. The constructor opens one
 * connection, builds the Core schema on it with SqlScriptUpdater, and only then wraps that same
 * connection in DaneDostep. Dispose closes the connection before it deletes the file.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Updaters;
using EvroTec.Hurt.Core.Wrappers;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Tests.Core
{
    /// <summary> Plik bazy SQLite (podłączony jako dbo) ze schematem Core i dostęp do danych na jednym połączeniu. </summary>
    public sealed class BazaTestowa : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each instance its own file, so two instances never share
        /// data.
        /// </summary>
        private readonly string plik = Path.Combine(Path.GetTempPath(), "hurt-" + Guid.NewGuid().ToString("N") + ".sqlite");

        public BazaTestowa()
        {
            Polaczenie = new OrmLiteConnectionFactory("Data Source=" + plik).OpenDbConnection();
            new SqlScriptUpdater(new QueryWrapper((DbConnection)Polaczenie)).UpdateDatabase();
            DostepDane = new DaneDostep(Polaczenie);
        }

        public IDbConnection Polaczenie { get; }

        public DaneDostep DostepDane { get; }

        public void Dispose()
        {
            Polaczenie.Dispose();
            File.Delete(plik);
        }
    }
}
