using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using EvroTec.Hurt.Core.Contracts.Queries;

namespace EvroTec.Hurt.Core.Queries
{
    /// <summary>
    /// Wykonuje polecenia SQL na otwartym połączeniu z bazą danych.
    /// </summary>
    public class QueryHandler : IQueryHandler
    {
        private readonly DbConnection polaczenie;

        public QueryHandler(DbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        /// <summary>
        /// Zwraca nazwy kolumn wyniku zapytania wraz z typami C# ich wartości.
        /// </summary>
        public Dictionary<string, Type> GetColumnHeaderNamesVsCsharpTypes(string sqlCmd)
        {
            var kolumny = new Dictionary<string, Type>();
            using (DbCommand polecenie = StworzPolecenie(sqlCmd, null))
            using (DbDataReader reader = polecenie.ExecuteReader(CommandBehavior.SchemaOnly))
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    kolumny[reader.GetName(i)] = reader.GetFieldType(i);
                }
            }
            return kolumny;
        }

        /// <summary>
        /// Wywołuje akcję dla każdego wiersza wyniku po kolei, z readerem ustawionym na tym wierszu.
        /// Akcja, która sama czyta dalej (do..while (reader.Read())), przejdzie przy pierwszym wywołaniu przez wszystkie wiersze.
        /// </summary>
        public void ExecuteReader(string sqlCmd, Action<DbDataReader> readerAction, DbTransaction transaction = null)
        {
            using (DbCommand polecenie = StworzPolecenie(sqlCmd, transaction))
            using (DbDataReader reader = polecenie.ExecuteReader())
            {
                while (reader.Read())
                {
                    readerAction(reader);
                }
            }
        }

        /// <summary>
        /// Zwraca pierwszą kolumnę pierwszego wiersza przekonwertowaną na typ T (brak wartości = default(T)).
        /// </summary>
        public T ExecuteScalar<T>(string sqlCmd, DbTransaction transaction = null)
        {
            using (DbCommand polecenie = StworzPolecenie(sqlCmd, transaction))
            {
                return Konwertuj<T>(polecenie.ExecuteScalar());
            }
        }

        public void ExecuteNonQuery(string sqlCmd, DbTransaction transaction = null)
        {
            using (DbCommand polecenie = StworzPolecenie(sqlCmd, transaction))
            {
                polecenie.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Buduje słownik z dwóch pierwszych kolumn wyniku: klucz z pierwszej, wartość z drugiej.
        /// </summary>
        public Dictionary<TKey, TValue> GetDictionary<TKey, TValue>(string sqlCmd)
        {
            var slownik = new Dictionary<TKey, TValue>();
            ExecuteReader(sqlCmd, reader =>
            {
                slownik[Konwertuj<TKey>(reader.GetValue(0))] = Konwertuj<TValue>(reader.GetValue(1));
            });
            return slownik;
        }

        private DbCommand StworzPolecenie(string sqlCmd, DbTransaction transaction)
        {
            DbCommand polecenie = polaczenie.CreateCommand();
            polecenie.CommandText = sqlCmd;
            polecenie.Transaction = transaction;
            return polecenie;
        }

        private static T Konwertuj<T>(object wartosc)
        {
            if (wartosc == null || wartosc is DBNull)
            {
                return default(T);
            }
            if (wartosc is T gotowa)
            {
                return gotowa;
            }
            Type typ = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (typ.IsEnum)
            {
                return (T)(wartosc is string nazwa ? Enum.Parse(typ, nazwa) : Enum.ToObject(typ, wartosc));
            }
            return (T)Convert.ChangeType(wartosc, typ, CultureInfo.InvariantCulture);
        }
    }
}
