/*
 * Builds a multi-key ordering for an IQueryable from a list of property names and directions. It
 * composes Queryable ordering call expressions onto the query's expression tree, one per key. The
 * finished tree goes back through the query's own provider, so the sorting becomes part of what
 * that provider translates instead of running in memory.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using ServiceStack.OrmLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class IQueryableExtension
    {
        #region Extensions

        /// <summary>
        /// Pobranie kolekcji z uwzględnieniem filtrów i sortowań
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static IQueryable<TEntity> GetSortBy<TEntity>(this IQueryable<TEntity> query, List<(string dbColumnName, bool descending)> orderings)
        {
            // A null or empty list throws rather than handing back the query with no ordering.
            if (orderings.IsNullOrEmpty())
            {
                throw new Exception("Can not used sorted method without sending sort fileds.");
            }
            var type = typeof(TEntity);
            var parameter = Expression.Parameter(type, "p");

            Expression resultExpression = query.Expression;

            for (int i = 0; i < orderings.Count; i++)
            {
                // The first key uses OrderBy or OrderByDescending, and later keys use the ThenBy
                // forms so they refine the order instead of replacing it. For example,
                // [(Name,false),(Id,true)] gives OrderBy(Name).ThenByDescending(Id).
                string method = i == 0 ? orderings[i].descending ? "OrderByDescending" : "OrderBy" : orderings[i].descending ? "ThenByDescending" : "ThenBy";

                // The lookup is case-sensitive and finds public properties only; any other name
                // throws.
                PropertyInfo property = type.GetProperty(orderings[i].dbColumnName);
                if (property == null)
                {
                    throw new Exception("Cannot sort using not database column");
                }
                var expressionToOrder = Expression.Lambda(Expression.Property(parameter, property), parameter);

                resultExpression = Expression.Call(typeof(Queryable), method,
                       new Type[] { type, expressionToOrder.ReturnType },
                       resultExpression, Expression.Quote(expressionToOrder));
            }

            return query.Provider.CreateQuery<TEntity>(resultExpression);
        }

        #endregion


    }
}
