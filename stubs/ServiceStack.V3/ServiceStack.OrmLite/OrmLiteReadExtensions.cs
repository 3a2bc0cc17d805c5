// Stands in for ServiceStack v3's OrmLite read extensions on IDbConnection (real SQL through ADO.NET; LINQ predicates applied in memory).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace ServiceStack.OrmLite
{
    public static class OrmLiteReadExtensions
    {
        public static List<T> Select<T>(this IDbConnection dbConn)
        {
            return dbConn.SqlList<T>("SELECT * FROM " + ModelDefinition.For(typeof(T)).QuotedTableName);
        }

        public static List<T> Select<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate)
        {
            return dbConn.Select<T>().Where(predicate.Compile()).ToList();
        }

        public static T FirstOrDefault<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate)
        {
            return dbConn.Select<T>().FirstOrDefault(predicate.Compile());
        }

        public static long Count<T>(this IDbConnection dbConn)
        {
            return dbConn.SqlScalar<long>("SELECT COUNT(*) FROM " + ModelDefinition.For(typeof(T)).QuotedTableName);
        }

        /// <summary>Rows of the query: the first column of each row for a simple T, else the columns mapped to T's properties.</summary>
        public static List<T> SqlList<T>(this IDbConnection dbConn, string sql, object anonType = null)
        {
            using (var cmd = OrmLiteUtils.CreateCommand(dbConn, sql, anonType))
            using (var reader = cmd.ExecuteReader())
            {
                return OrmLiteUtils.ReadList<T>(reader);
            }
        }

        /// <summary>The first column of the first row for a simple T, else the first row mapped to T; default when no row.</summary>
        public static T SqlScalar<T>(this IDbConnection dbConn, string sql, object anonType = null)
        {
            return dbConn.SqlList<T>(sql, anonType).FirstOrDefault();
        }

        public static T QuerySingle<T>(this IDbConnection dbConn, string sql)
        {
            return dbConn.SqlScalar<T>(sql);
        }

        /// <summary>First column as key, second as value.</summary>
        public static Dictionary<K, V> Dictionary<K, V>(this IDbConnection dbConn, string sql)
        {
            var map = new Dictionary<K, V>();
            using (var cmd = OrmLiteUtils.CreateCommand(dbConn, sql))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    map[(K)OrmLiteUtils.ConvertTo(reader.GetValue(0), typeof(K))] = (V)OrmLiteUtils.ConvertTo(reader.GetValue(1), typeof(V));
                }
            }
            return map;
        }

        public static Dictionary<K, V> GetDictionary<K, V>(this IDbConnection dbConn, string sql)
        {
            return dbConn.Dictionary<K, V>(sql);
        }
    }
}
