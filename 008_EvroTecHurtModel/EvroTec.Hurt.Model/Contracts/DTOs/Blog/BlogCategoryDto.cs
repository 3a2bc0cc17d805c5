/*
 * Blog category record. Its optional group and image are carried both as nullable ids and as
 * optional loaded objects, alongside its join rows to blog posts.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Blog
{
    public class BlogCategoryDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public long? BlogGroupId { get; set; }
        public BlogGroupDto? BlogGroup { get; set; }
        public int? ImageId { get; set; }
        public FileDto? Image { get; set; } 
        public List<BlogPostBlogCategoryDto>? BlogPostsBlogCategoriesDto { get; set; }
    }
}
