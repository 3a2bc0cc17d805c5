/*
 * Holds three settable boolean flags, BlogGroup, Image and BlogPostBlogCategory; each defaults to
 * false and the class has no logic.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Blog
{
    public class BlogCategoryIncludeOption
    {
        public bool BlogGroup { get; set; }
        public bool Image { get; set; }
        public bool BlogPostBlogCategory { get; set; }
    }
}
