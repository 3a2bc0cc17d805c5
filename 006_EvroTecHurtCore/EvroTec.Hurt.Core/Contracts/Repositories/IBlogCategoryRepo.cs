/*
 * Declares storage of blog categories: create (which returns the new long id), update, remove, and
 * reads singly, by group ids, in full, filtered or as an admin table. Every read takes an optional
 * BlogCategoryIncludeOption that defaults to null.
 */
namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    using System;
    using System.Collections.Generic;
    using Contracts.IncludeOptions.Blog;
    using EvroTec.Hurt.Core.Contracts.Filters;
    using EvroTec.Hurt.Model.AdminBeta.Blog.Category;
    using EvroTec.Hurt.Model.Contracts.DTOs.Blog;
    using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

    public interface IBlogCategoryRepo
    {
        long CreateCategory(BlogCategoryDto blogCategory); 

        void RemoveCategory(long categoryId);

        void UpdateCategory(BlogCategoryDto blogCategory);

        /// <summary>
        /// Takes the base type AdminBetaObjectTableBase as the table model and returns the total
        /// row count through allRowsCount.
        /// </summary>
        AdminBetaBlogCategoryTableModel[] GetFilteredAndOrderedBlogCategoryAdminTable(Action<IFilterBlogKategoriaDb> filterAction, AdminBetaObjectTableBase tableModel, AdminBetaBlogCategoryTableFilter tableFilterModel,
            out int allRowsCount, BlogCategoryIncludeOption blogCategoryIncludeOption = null);

        BlogCategoryDto GetSingleCategory(long categoryId, BlogCategoryIncludeOption blogCategoryIncludeOption = null);

        /// <summary>
        /// Takes an array of group ids and returns the categories as a list.
        /// </summary>
        List<BlogCategoryDto> GetBlogCategoriesByBlogGroupsIds(
             long[] groupsIds, 
             BlogCategoryIncludeOption blogCategoryIncludeOption = null);

        List<BlogCategoryDto> GetAllCategories(BlogCategoryIncludeOption blogCategoryIncludeOption = null);

        /// <summary>
        /// Both arguments are optional, so the method may be called with none.
        /// </summary>
        BlogCategoryDto[] GetFilteredBlogCategories(
            Action<IFilterBlogKategoriaDb> filterAction = null, 
            BlogCategoryIncludeOption blogCategoryIncludeOption = null);
    }
}
