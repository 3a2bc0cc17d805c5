using System;
using System.Globalization;
using System.IO;
using EvroTec.Hurt.Core.Contracts.Queries;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Queries
{
    /// <summary>
    /// Parametry bazy (wersje schematu i skryptów itp.) trzymane w tabeli dbo.ParametryBazy: Id = wartość enuma, Wartosc = tekst.
    /// </summary>
    public class DbParamsHandler : IDbParamsHandler
    {
        private const string Tabela = "dbo.ParametryBazy";

        private readonly IQueryHandler queryHandler;
        private bool tabelaSprawdzona;

        public DbParamsHandler(IQueryHandler queryHandler)
        {
            this.queryHandler = queryHandler;
        }

        /// <summary>
        /// Zwraca wartość parametru, default(T) gdy parametr nie był zapisany.
        /// </summary>
        public T GetParam<T>(ParametryBazy type)
        {
            UtworzTabeleJesliBrak();
            return queryHandler.ExecuteScalar<T>($"SELECT Wartosc FROM {Tabela} WHERE Id = {(int)type}");
        }

        public void SaveParam<T>(ParametryBazy type, T value)
        {
            UtworzTabeleJesliBrak();
            queryHandler.ExecuteNonQuery($"INSERT OR REPLACE INTO {Tabela} (Id, Wartosc) VALUES ({(int)type}, {NaTekstSql(value)})");
        }

        /// <summary>
        /// Nazwa bazy: nazwa pliku (bez rozszerzenia) bazy podłączonej jako dbo.
        /// </summary>
        public string GetDbName()
        {
            string plik = null;
            queryHandler.ExecuteReader("PRAGMA database_list", reader =>
            {
                if (string.Equals(reader["name"].ToString(), "dbo", StringComparison.OrdinalIgnoreCase))
                {
                    plik = reader["file"].ToString();
                }
            });
            return Path.GetFileNameWithoutExtension(plik);
        }

        /// <summary>
        /// Tabela parametrów musi istnieć zanim aktualizator skryptów SQL odczyta wersję bazy.
        /// </summary>
        private void UtworzTabeleJesliBrak()
        {
            if (tabelaSprawdzona)
            {
                return;
            }
            queryHandler.ExecuteNonQuery($"CREATE TABLE IF NOT EXISTS {Tabela} (Id INTEGER PRIMARY KEY, Wartosc TEXT)");
            tabelaSprawdzona = true;
        }

        private static string NaTekstSql(object wartosc)
        {
            if (wartosc == null)
            {
                return "NULL";
            }
            string tekst = wartosc is DateTime data
                ? data.ToString("o", CultureInfo.InvariantCulture)
                : Convert.ToString(wartosc, CultureInfo.InvariantCulture);
            return "'" + tekst.Replace("'", "''") + "'";
        }
    }
}
