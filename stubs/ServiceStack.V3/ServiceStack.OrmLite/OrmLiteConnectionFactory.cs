// Stands in for ServiceStack v3's ServiceStack.OrmLite.OrmLiteConnectionFactory, opening the platform's SQLite database through Mono.Data.Sqlite.
// Nothing in the first commit constructs it; the program's start registers it as IDbConnectionFactory (ConfigCreator takes one).
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace ServiceStack.OrmLite
{
    /// <summary>
    /// The connection string names the database file ("Data Source=/path/hurt.sqlite", other Mono.Data.Sqlite
    /// options are kept). Every connection opens an empty in-memory main database and attaches that file as
    /// <c>dbo</c>, so <c>dbo.Table</c>, <c>[Table]</c> and <c>Table</c> all name the file's tables.
    /// (Attaching the main file a second time would give one connection two independent handles on the same file,
    /// which lock each other inside a transaction.) New tables, views and indexes must therefore be created as
    /// <c>dbo.Name</c>: an unqualified CREATE lands in the throwaway main database.
    /// </summary>
    public class OrmLiteConnectionFactory : IDbConnectionFactory
    {
        private const string SchemaName = "dbo";
        private readonly string connectionString;

        public OrmLiteConnectionFactory(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public IDbConnection OpenDbConnection()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object file;
            // Unlike OrmLite, which hands the connection string to its provider unchanged, this
            // stub rejects a missing or empty Data Source before opening anything.
            if (!builder.TryGetValue("Data Source", out file) || string.IsNullOrEmpty(file as string))
            {
                throw new ArgumentException("The connection string names no Data Source (the database file): " + connectionString);
            }
            builder["Data Source"] = ":memory:";

            var connection = new SqliteConnection(builder.ConnectionString);
            connection.Open();
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "ATTACH DATABASE @file AS " + SchemaName;
                    command.Parameters.Add(new SqliteParameter("@file", (string)file));
                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }
    }
}
