/*
 * Contract for blog categories: create returning the new id, update, removal with a separate
 * pre-removal validation, lookups by id or by blog group ids, a filtered key/value dictionary, and
 * categories keyed by id for a set of blog posts.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IBlogCategoryProvider
{
    long CreateCategory(BlogCategoryDto blogCategory);
    void RemoveCategory(long categoryId);
    void UpdateCategory(long blogCategoryId, BlogCategoryDto blogCategory);
    BlogCategoryDto GetSingleCategory(long categoryId);
    List<BlogCategoryDto> GetBlogCategoriesByBlogGroupIds(long[] groupsIds);
    Dictionary<string, string> GetAllCategoriesDictionary(List<string> keyFilter, string valueFilter);
    bool ValidateBlogCategoryBeforeRemove(long blogCategoryId);
    BlogCategoryDto GetSingleCategoryWithBlogPostBlogCategory(long blogCategoryId);
    Dictionary<long, BlogCategoryDto> GetIdsVsBlogCategories(IBlogPostBase[] blogPosts);
}
