/*
 * Declares raw SQL execution over System.Data.Common: reading rows through a callback, scalar and
 * non-query commands, column type discovery and key-value loading.
 */
namespace EvroTec.Hurt.Core.Contracts.Queries
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;

    public interface IQueryHandler
    {
        Dictionary<string, Type> GetColumnHeaderNamesVsCsharpTypes(string sqlCmd);

        /// <summary>
        /// The reader is handed to readerAction rather than returned. The transaction parameter
        /// defaults to null.
        /// </summary>
        void ExecuteReader(string sqlCmd, Action<DbDataReader> readerAction, DbTransaction transaction = null);

        T ExecuteScalar<T>(string sqlCmd, DbTransaction transaction = null);

        void ExecuteNonQuery(string sqlCmd, DbTransaction transaction = null);

        Dictionary<TKey, TValue> GetDictionary<TKey, TValue>(string sqlCmd);
    }
}
