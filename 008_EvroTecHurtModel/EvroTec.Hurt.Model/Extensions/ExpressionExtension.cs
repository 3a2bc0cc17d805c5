/*
 * Combines two expression lambdas of the same delegate type into one: the body of left AND-ed with
 * right invoked on left's parameters, so the result keeps a single parameter list.
 */
using System.Linq.Expressions;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class ExpressionExtension
    {
        public static Expression<TDelegate> AndAlso<TDelegate>(
            this Expression<TDelegate> left,
            Expression<TDelegate> right)
        {
            var invokedExpr = Expression.Invoke(right, left.Parameters);

            return Expression.Lambda<TDelegate>(Expression.AndAlso(left.Body, invokedExpr), left.Parameters);
        }
    }
}
