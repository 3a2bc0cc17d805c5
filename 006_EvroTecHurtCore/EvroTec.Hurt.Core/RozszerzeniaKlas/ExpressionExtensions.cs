using ServiceStack.OrmLite;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace EvroTec.Hurt.Core.RozszerzeniaKlas
{
    /// <summary>
    /// klasa rozszerzająca zbiór metod dostępny dla obiektu lambda Expression
    /// </summary>
    public static class ExpressionExtensions
    {
        /// <summary>
        /// Klasa pomocnicza - używana przez ExpressionExtensions - dodaje złączenie dwóch wywołań Expression
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="merge"></param>
        /// <returns></returns>
        public static Expression<T> Compose<T>(this Expression<T> first, Expression<T> second, Func<Expression, Expression, Expression> merge)
        {
            // Parameters are paired by position. second's body is rewritten to use first's
            // parameter objects; otherwise the result would reference parameters the new lambda
            // does not declare.
            var map = first.Parameters.Select((f, i) => new { f, s = second.Parameters[i] }).ToDictionary(p => p.s, p => p.f);
            var secondBody = ParameterRebinder.ReplaceParameters(map, second.Body);
            return Expression.Lambda<T>(merge(first.Body, secondBody), first.Parameters);
        }
        /// <summary>
        /// Metoda rozszerzająca klasę Expression wywołanie metody And pomiędzy dwoma Wyrażeniami Lambda.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static Expression<Func<T, bool>> AndExtension<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            // Expression.And builds the non-short-circuit node, so both operands are evaluated
            // when the lambda is compiled.
            return first.Compose(second, Expression.And);
        }
        /// <summary>
        /// Metoda rozszerzająca klasę Expression wywołanie metody Or pomiędzy dwoma Wyrażeniami Lambda.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static Expression<Func<T, bool>> OrExtension<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            // Expression.Or is likewise non-short-circuit; both sides are evaluated.
            return first.Compose(second, Expression.Or);
        }
    }
}
