/*
 * Declares the repository contract for blog posts. It covers creating, updating and removing a
 * post, and linking a post to categories, tags, products and product features. It also reads posts
 * for the admin table, for a single view and for a paged listing control. Each link-creating
 * method takes the post's DTO together with a long postId, the same type that CreatePost returns.
 * Reads that take a languageId and an optional BlogPostIncludeOption let the caller choose the
 * language and which related data is loaded.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Blog;
using EvroTec.Hurt.Model.AdminBeta.Blog.Post;
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;
using EvroTec.Hurt.Model.Controls.Blog.Post;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IBlogPostRepo
    {
        long CreatePost(BlogPostDto blogPostDto);
        void CreateBlogPostBlogCategory(BlogPostDto blogPostDto, long postId);
        void RemovePost(long postId);
        void UpdatePost(BlogPostDto blogPostDto, int languageId);
        /// <summary>
        /// Returns the admin table rows built from a filter action applied to an IFilterBlogWpisDb.
        /// The total row count comes back through the out parameter allRowsCount.
        /// </summary>
        AdminBetaBlogPostTableModel[] GetFilteredAndOrderedBlogPostAdminTable(Action<IFilterBlogWpisDb> filterAction, AdminBetaObjectTable<AdminBetaBlogPostTableModel> tableModel, AdminBetaBlogPostTableFilter tableFilterModel, out int allRowsCount, int languageId, BlogPostIncludeOption blogPostIncludeOption = null);
        /// <summary>
        /// Besides the post, it sets the out flag shouldClientLogIn, which the caller reads after
        /// the call. The IKlient argument is the requesting client.
        /// </summary>
        BlogPostDto GetSinglePost(long postId, int languageId, IKlient client, out bool shouldClientLogIn, BlogPostIncludeOption blogPostIncludeOption = null);
        /// <summary>
        /// Unlike the other reads, blogPostIncludeOption has no default here, so every caller must
        /// pass it, even if only null. Paging is given by pageSize, firstPageSize and currentPage,
        /// and ordering by a BlogiKolejnosc value.
        /// </summary>
        BlogPostControl GetBlogPostControl(long[] categoriesIds,
            int pageSize, int firstPageSize, int currentPage, BlogiKolejnosc orderType, IKlient client, int languageId,
            BlogPostIncludeOption blogPostIncludeOption);
        void CreateBlogPostBlogTag(BlogPostDto blogPostDto, long postId);
        void CreateBlogPostProduct(BlogPostDto blogPostDto, long postId);
        /// <summary>
        /// Returns a HashSet, so each product id appears at most once in the result.
        /// </summary>
        HashSet<long> GetRelatedProductsIdsByProductType(long postId, TypProduktuDoWiswietlania productTypeToShow);
        void CreateBlogPostProductFeatures(BlogPostDto blogPostDto, long postId);
    }
}
