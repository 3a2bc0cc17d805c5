/*
 * Contract for blog tags: create and update return a long, single tags are read or removed by id,
 * and all tags come as a filtered key/value dictionary.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IBlogTagProvider
{
    long CreateTag(BlogTagDto blogTagDto);
    BlogTagDto GetSingleTag(long tagId);
    void RemoveTag(long tagId);
    long UpdateTag(long blogTagId, BlogTagDto blogTagDto);
    Dictionary<string, string> GetAllTagsDictionary(List<string> keyFilter, string valueFilter);
}
