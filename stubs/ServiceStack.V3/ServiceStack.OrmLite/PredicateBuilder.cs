// Stands in for ServiceStack v3's ServiceStack.OrmLite.PredicateBuilder (only And, which the callers use).
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace ServiceStack.OrmLite
{
    public static class PredicateBuilder
    {
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            var map = new Dictionary<ParameterExpression, ParameterExpression> { { second.Parameters[0], first.Parameters[0] } };
            var secondBody = ParameterRebinder.ReplaceParameters(map, second.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(first.Body, secondBody), first.Parameters);
        }
    }
}
