using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableBase
    {
        public int PageSize { get; set; }

        public int CurrentPage { get; set; }

        /// <summary> Represents table's type </summary>
        public AdminBetaObjectTableType TableTypeEnum { get; set; }

        public List<AdminBetaObjectTableColumn> TableColumns { get; set; }

        public List<AdminBetaObjectTableAppliedFilter> AppliedFilters { get; set; }

        /// <summary> Represents the options that user can choose for rows number per page </summary>
        public List<int> TableRowsPerPageOptions { get; set; }

        /// <summary>
        /// PageSize must be above zero, since zero throws DivideByZeroException. Rounds up, so 45
        /// rows at 20 per page give 3 pages, and 0 rows give 0 pages.
        /// </summary>
        public int AllPagesCount => (int)Math.Ceiling((decimal)AllRowsCount / PageSize);

        /// <summary> Represents table's rows number without pages </summary>
        public int AllRowsCount { get; set; }

        public string OrderColumn { get; set; }

        public bool IsDescendingOrder { get; set; }
    }
}
