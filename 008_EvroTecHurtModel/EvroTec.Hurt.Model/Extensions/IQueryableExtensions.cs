/*
 * Small IQueryable helpers: applying a transformation only when a flag holds, taking one page, and
 * putting elements in random order.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class IQueryableExtensions
    {
        public static IQueryable<T> ConditionalQuery<T>(this IQueryable<T> query, bool condition, Func<IQueryable<T>, IQueryable<T>> func)
        {
            // When condition is false, func is never invoked and the same query comes back
            // unchanged.
            if(condition)
            {
                query = func.Invoke(query);
            }

            return query;
        }

        /// <summary>
        /// Pages are numbered from 1. With pageSize 20 and currentPage 3 it skips 40 and takes 20,
        /// and currentPage 1 skips nothing.
        /// </summary>
        public static IQueryable<T> Paginate<T>(this IQueryable<T> query, int pageSize, int currentPage) => query.Skip((currentPage - 1) * pageSize).Take(pageSize);

        /// <summary>
        /// Zwraca elementy w losowo posortowanej kolejności
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query"></param>
        /// <returns></returns>
        public static IQueryable<T> OrderByRandom<T>(this IQueryable<T> query) => query.OrderBy(x => Guid.NewGuid());
    }
}
