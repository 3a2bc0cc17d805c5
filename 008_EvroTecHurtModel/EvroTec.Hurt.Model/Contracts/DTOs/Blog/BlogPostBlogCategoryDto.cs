/*
 * Join row pairing one blog post id with one category id, optionally holding both loaded objects.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Blog
{
    public class BlogPostBlogCategoryDto
    {
        public long BlogPostId { get; set; }

        public long BlogCategoryId { get; set; }

        public BlogPostDto? BlogPostDto { get; set; }
        public BlogCategoryDto? BlogCategoryDto { get; set; }
    }
}
