/*
 * Declares blog queries: a paged BlogPostControl by category ids and ordering, a single
 * BlogPostDto for preview, and product ids looked up by product feature ids.
 */
#region

using EvroTec.Hurt.Model.Controls.Blog.Post;
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers.Blog
{
    public interface IBlogPostPreviewProvider
    {
        /// <summary>
        /// firstPageSize is passed separately from pageSize, so the first page can have its own
        /// size.
        /// </summary>
        BlogPostControl GetBlogPostControl(long[] categoriesIds, int pageSize, int firstPageSize, int currentPage, BlogiKolejnosc orderType, IKlient client, int languageId);

        /// <summary>
        /// Besides the post, a bool comes back through shouldClientLogIn.
        /// </summary>
        BlogPostDto GetBlogPostForPreview(long postId, int languageId, IKlient client, out bool shouldClientLogIn);

        long[] GetProductsIdsByProductFeatureIds(long[] productFeatureIds, IKlient client);
    }
}
