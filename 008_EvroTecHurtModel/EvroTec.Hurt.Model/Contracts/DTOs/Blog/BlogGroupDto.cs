/*
 * Named group of blog categories. Each category can point back to it, forming a reference cycle.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Blog
{
    public class BlogGroupDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public List<BlogCategoryDto> BlogCategories { get; set; }
    }
}
