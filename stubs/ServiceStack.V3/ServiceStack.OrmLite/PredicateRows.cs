// Part of the stand-in for ServiceStack v3's OrmLite: applies a LINQ predicate in memory. It loads the table's rowids
// with only the columns the predicate reads (all columns when it uses the object otherwise), compiles the predicate
// and returns the rowids of the rows it accepts, so updates and deletes hit exactly those rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace ServiceStack.OrmLite
{
    internal sealed class PredicateRows : ExpressionVisitor
    {
        private readonly ParameterExpression parameter;
        private readonly ModelDefinition modelDef;
        private readonly HashSet<FieldDefinition> fields = new HashSet<FieldDefinition>();
        private bool allFields;

        private PredicateRows(ParameterExpression parameter, ModelDefinition modelDef)
        {
            this.parameter = parameter;
            this.modelDef = modelDef;
        }

        public static List<object> RowIds<T>(IDbConnection dbConn, Expression<Func<T, bool>> predicate)
        {
            var modelDef = ModelDefinition.For(typeof(T));
            var visitor = new PredicateRows(predicate.Parameters[0], modelDef);
            visitor.Visit(predicate.Body);
            var columns = visitor.allFields ? modelDef.Fields : visitor.fields.ToList();
            var sql = "SELECT rowid AS \"__rowid\"" + string.Concat(columns.Select(f => ", " + f.QuotedColumnName))
                + " FROM " + modelDef.QuotedTableName;

            var test = predicate.Compile();
            var rowIds = new List<object>();
            using (var cmd = OrmLiteUtils.CreateCommand(dbConn, sql))
            using (var reader = cmd.ExecuteReader())
            {
                var map = OrmLiteUtils.FieldMap(reader, modelDef);
                while (reader.Read())
                {
                    if (test((T)OrmLiteUtils.ReadObject(reader, typeof(T), map, 1)))
                    {
                        rowIds.Add(reader.GetValue(0));
                    }
                }
            }
            return rowIds;
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            if (node.Expression == parameter)
            {
                var field = modelDef.FindFieldByProperty(node.Member.Name);
                if (field != null)
                {
                    fields.Add(field);
                }
                else
                {
                    allFields = true;
                }
                return node;
            }
            return base.VisitMember(node);
        }

        protected override Expression VisitParameter(ParameterExpression node)
        {
            if (node == parameter)
            {
                allFields = true;
            }
            return node;
        }
    }
}
