// Stands in for ServiceStack v3's OrmLite write extensions on IDbConnection (real SQL through ADO.NET; LINQ predicates applied in memory).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace ServiceStack.OrmLite
{
    public static class OrmLiteWriteExtensions
    {
        public static int ExecuteSql(this IDbConnection dbConn, string sql, object dbParams = null)
        {
            return OrmLiteUtils.Execute(dbConn, sql, dbParams);
        }

        public static int ExecuteNonQuery(this IDbConnection dbConn, string sql, object anonType = null)
        {
            return OrmLiteUtils.Execute(dbConn, sql, anonType);
        }

        public static IDbTransaction OpenTransaction(this IDbConnection dbConn)
        {
            if (dbConn.State != ConnectionState.Open)
            {
                dbConn.Open();
            }
            return dbConn.BeginTransaction();
        }

        /// <summary>Inserts the rows; an [AutoIncrement] key is left to the database and read back into the object.</summary>
        public static void Insert<T>(this IDbConnection dbConn, params T[] objs)
        {
            OrmLiteUtils.InTransaction(dbConn, () =>
            {
                foreach (var obj in objs)
                {
                    InsertRow(dbConn, obj);
                }
            });
        }

        public static void Save<T>(this IDbConnection dbConn, params T[] objs)
        {
            dbConn.SaveAll(objs);
        }

        /// <summary>Updates the rows whose key is already in the table and inserts the others.</summary>
        public static void SaveAll<T>(this IDbConnection dbConn, IEnumerable<T> objs)
        {
            var modelDef = ModelDefinition.For(typeof(T));
            var key = modelDef.PrimaryKeyOrThrow();
            OrmLiteUtils.InTransaction(dbConn, () =>
            {
                foreach (var obj in objs)
                {
                    var id = key.Property.GetValue(obj, null);
                    var isNew = id == null || (key.IsAutoIncrement && id.Equals(Activator.CreateInstance(id.GetType())));
                    var sql = "SELECT COUNT(*) FROM " + modelDef.QuotedTableName + " WHERE " + key.QuotedColumnName + " = @id";
                    if (!isNew && Convert.ToInt64(ScalarOf(dbConn, sql, id)) > 0)
                    {
                        UpdateRow(dbConn, obj);
                    }
                    else
                    {
                        InsertRow(dbConn, obj);
                    }
                }
            });
        }

        public static void UpdateAll<T>(this IDbConnection dbConn, IEnumerable<T> objs)
        {
            OrmLiteUtils.InTransaction(dbConn, () =>
            {
                foreach (var obj in objs)
                {
                    UpdateRow(dbConn, obj);
                }
            });
        }

        /// <summary>Sets only the fields named by onlyFields (x => x.A or x => new { x.A, x.B }), taken from model, on the rows where matches.</summary>
        public static int UpdateOnly<T, TKey>(this IDbConnection dbConn, T model, Expression<Func<T, TKey>> onlyFields, Expression<Func<T, bool>> where = null)
        {
            var modelDef = ModelDefinition.For(typeof(T));
            var fields = FieldNames(onlyFields).Select(name =>
            {
                var field = modelDef.FindFieldByProperty(name);
                if (field == null)
                {
                    throw new ArgumentException(name + " is not a column of " + modelDef.TableName, nameof(onlyFields));
                }
                return field;
            }).ToList();

            var sql = "UPDATE " + modelDef.QuotedTableName + " SET "
                + string.Join(", ", fields.Select((f, i) => f.QuotedColumnName + " = @f" + i));
            Func<IDbCommand> command = () =>
            {
                var cmd = OrmLiteUtils.CreateCommand(dbConn, sql + (where != null ? " WHERE rowid = @rowid" : ""));
                for (var i = 0; i < fields.Count; i++)
                {
                    OrmLiteUtils.AddParam(cmd, "@f" + i, fields[i].Property.GetValue(model, null));
                }
                return cmd;
            };
            if (where == null)
            {
                using (var cmd = command())
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            // With a predicate, OrmLite turns where into the WHERE clause of a single UPDATE
            // statement. Here PredicateRows.RowIds supplies the rowids of the matching rows, and
            // ForEachRow sends one UPDATE per rowid inside a transaction and returns the sum of
            // their counts.
            return ForEachRow(dbConn, PredicateRows.RowIds(dbConn, where), command);
        }

        public static int Delete<T>(this IDbConnection dbConn, Expression<Func<T, bool>> where)
        {
            var sql = "DELETE FROM " + ModelDefinition.For(typeof(T)).QuotedTableName + " WHERE rowid = @rowid";
            // OrmLite sends one DELETE with the predicate translated into SQL. This stub deletes
            // each rowid from PredicateRows.RowIds with its own statement inside a transaction,
            // and returns 0 without opening a transaction when nothing matches.
            return ForEachRow(dbConn, PredicateRows.RowIds(dbConn, where), () => OrmLiteUtils.CreateCommand(dbConn, sql));
        }

        public static int DeleteById<T>(this IDbConnection dbConn, object id)
        {
            var modelDef = ModelDefinition.For(typeof(T));
            return OrmLiteUtils.Execute(dbConn, "DELETE FROM " + modelDef.QuotedTableName + " WHERE " + modelDef.PrimaryKeyOrThrow().QuotedColumnName + " = @id", new Dictionary<string, object> { { "id", id } });
        }

        public static int DeleteByIds<T>(this IDbConnection dbConn, IEnumerable idValues)
        {
            var count = 0;
            OrmLiteUtils.InTransaction(dbConn, () =>
            {
                foreach (var id in idValues)
                {
                    // OrmLite deletes all ids with one DELETE using an IN list. This stub runs
                    // DeleteById once per id inside a transaction and adds up the counts, so an
                    // empty sequence gives 0.
                    count += dbConn.DeleteById<T>(id);
                }
            });
            return count;
        }

        private static void InsertRow<T>(IDbConnection dbConn, T obj)
        {
            var modelDef = ModelDefinition.For(typeof(T));
            var fields = modelDef.Fields.Where(f => !f.IsAutoIncrement).ToList();
            var sql = "INSERT INTO " + modelDef.QuotedTableName
                + " (" + string.Join(", ", fields.Select(f => f.QuotedColumnName)) + ") VALUES ("
                + string.Join(", ", fields.Select((f, i) => "@p" + i)) + ")";
            using (var cmd = OrmLiteUtils.CreateCommand(dbConn, sql))
            {
                for (var i = 0; i < fields.Count; i++)
                {
                    OrmLiteUtils.AddParam(cmd, "@p" + i, fields[i].Property.GetValue(obj, null));
                }
                cmd.ExecuteNonQuery();
            }
            var key = modelDef.PrimaryKey;
            if (key != null && key.IsAutoIncrement)
            {
                // Real OrmLite v3 Insert leaves an auto-increment key on the object unchanged, and
                // the caller reads it with GetLastInsertId(). This stub writes SQLite's
                // last_insert_rowid() back into the key through SetFromDb.
                key.SetFromDb(obj, ScalarOf(dbConn, "SELECT last_insert_rowid()", null));
            }
        }

        private static void UpdateRow<T>(IDbConnection dbConn, T obj)
        {
            var modelDef = ModelDefinition.For(typeof(T));
            var key = modelDef.PrimaryKeyOrThrow();
            var fields = modelDef.Fields.Where(f => f != key && !f.IsAutoIncrement).ToList();
            var sql = "UPDATE " + modelDef.QuotedTableName + " SET "
                + string.Join(", ", fields.Select((f, i) => f.QuotedColumnName + " = @p" + i))
                + " WHERE " + key.QuotedColumnName + " = @id";
            using (var cmd = OrmLiteUtils.CreateCommand(dbConn, sql))
            {
                for (var i = 0; i < fields.Count; i++)
                {
                    OrmLiteUtils.AddParam(cmd, "@p" + i, fields[i].Property.GetValue(obj, null));
                }
                OrmLiteUtils.AddParam(cmd, "@id", key.Property.GetValue(obj, null));
                cmd.ExecuteNonQuery();
            }
        }

        private static object ScalarOf(IDbConnection dbConn, string sql, object id)
        {
            using (var cmd = OrmLiteUtils.CreateCommand(dbConn, sql))
            {
                if (id != null)
                {
                    OrmLiteUtils.AddParam(cmd, "@id", id);
                }
                return cmd.ExecuteScalar();
            }
        }

        private static int ForEachRow(IDbConnection dbConn, List<object> rowIds, Func<IDbCommand> command)
        {
            var count = 0;
            if (rowIds.Count == 0)
            {
                return count;
            }
            OrmLiteUtils.InTransaction(dbConn, () =>
            {
                foreach (var rowId in rowIds)
                {
                    using (var cmd = command())
                    {
                        OrmLiteUtils.AddParam(cmd, "@rowid", rowId);
                        count += cmd.ExecuteNonQuery();
                    }
                }
            });
            return count;
        }

        private static IEnumerable<string> FieldNames(LambdaExpression fields)
        {
            var body = Unwrap(fields.Body);
            var member = body as MemberExpression;
            if (member != null)
            {
                return new[] { member.Member.Name };
            }
            var newExpression = body as NewExpression;
            if (newExpression != null)
            {
                return newExpression.Arguments.Select(a => ((MemberExpression)Unwrap(a)).Member.Name);
            }
            var init = body as MemberInitExpression;
            if (init != null)
            {
                return init.Bindings.Select(b => b.Member.Name);
            }
            throw new ArgumentException("Expected x => x.Field or x => new { x.Field, ... }: " + fields);
        }

        private static Expression Unwrap(Expression expression)
        {
            while (expression.NodeType == ExpressionType.Convert || expression.NodeType == ExpressionType.ConvertChecked)
            {
                expression = ((UnaryExpression)expression).Operand;
            }
            return expression;
        }
    }
}
