/*
 * Contract for blog groups: create and update both return a long, removal has a separate
 * validation call, and groups can be read alone, together with their categories, or as a filtered
 * key/value dictionary.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IBlogGroupProvider
{
    BlogGroupDto GetSingleGroup(long groupId);
    BlogGroupDto GetSingleGroupWithBlogCategories(long groupId);
    Dictionary<string, string> GetAllGroupsDictionary(List<string> keyFilter, string valueFilter);
    long CreateGroup(BlogGroupDto blogGroupDto);
    void RemoveGroup(long groupId);
    long UpdateGroup(long groupId, BlogGroupDto blogGroupDto);
    bool ValidateBlogGroupBeforeRemove(long blogGroupId);
}
