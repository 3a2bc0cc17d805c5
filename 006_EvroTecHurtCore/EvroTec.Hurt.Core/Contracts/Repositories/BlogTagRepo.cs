/*
 * Declares the repository contract for blog tags. It creates, updates and removes a tag, reads one
 * tag or all tags, and fills the admin tag table from a filter action, returning the total row
 * count through an out parameter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Blog.Tag;
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IBlogTagRepo
    {
        /// <summary>
        /// CreateTag and UpdateTag both return an ILongId rather than a bare long.
        /// </summary>
        ILongId CreateTag(BlogTagDto blogTagDto);
        void RemoveTag(long tagId);
        ILongId UpdateTag(BlogTagDto blogTagDto);
        AdminBetaBlogTagTableModel[] GetFilteredAndOrderedBlogTagAdminTable(Action<IFilterBlogTagDb> filterAction, AdminBetaObjectTable<AdminBetaBlogTagTableModel> tableModel, AdminBetaBlogTagTableFilter tableFilterModel, out int allRowsCount);
        BlogTagDto GetSingleTag(long tagId);
        List<BlogTagDto> GetAllTags();
    }
}
