/*
 * Generic admin table model that adds the row objects of type T to the paging and column data of
 * AdminBetaObjectTableBase, together with expression lists that map a row to an action link or to
 * CSS classes.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable.ActionLinks;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTable<T> : AdminBetaObjectTableBase
    {
        /// <summary>
        /// Both lists start empty so callers can Add without a null check, while TableObjectsList
        /// stays null until set.
        /// </summary>
        public AdminBetaObjectTable()
        {
            ActionsForSingleRow = new List<Expression<Func<T, AdminBetaObjectTableActionLink>>>();
            CssClassesForSingleRow = new List<Expression<Func<T, string[]>>>();
        }

        public T[] TableObjectsList { get; set; }

        public List<Expression<Func<T, AdminBetaObjectTableActionLink>>> ActionsForSingleRow { get; set; }
        public List<Expression<Func<T, string[]>>> CssClassesForSingleRow { get; set; }
    }
}
