/*
 * Declares storage of blog groups: create and update, both returning an ILongId, plus remove, a
 * single read, a full read and an admin table.
 */
namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    using System;
    using System.Collections.Generic;
    using EvroTec.Hurt.Core.Contracts.Filters;
    using EvroTec.Hurt.Core.Contracts.IncludeOptions.Blog;
    using EvroTec.Hurt.Model.AdminBeta.Blog.Group;
    using EvroTec.Hurt.Model.Contracts.DTOs.Blog;
    using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

    public interface IBlogGroupRepo
    {
        /// <summary>
        /// Returns an ILongId, not a bare long as CreateCategory does.
        /// </summary>
        ILongId CreateGroup(BlogGroupDto blogGroupDto);

        void RemoveGroup(long groupId);

        ILongId UpdateGroup(BlogGroupDto blogGroupDto);

        /// <summary>
        /// The total row count comes back through allRowsCount.
        /// </summary>
        AdminBetaBlogGroupTableModel[] GetFilteredAndOrderedBlogGroupAdminTable(Action<IFilterBlogGrupaDb> filterAction, AdminBetaObjectTable<AdminBetaBlogGroupTableModel> tableModel, AdminBetaBlogGroupTableFilter tableFilterModel,
            out int allRowsCount);

        BlogGroupDto GetSingleGroup(long groupId, BlogGroupIncludeOption blogGroupIncludeOption = null);

        /// <summary>
        /// Takes no include option, unlike GetSingleGroup.
        /// </summary>
        List<BlogGroupDto> GetAllGroups();
    }
}
