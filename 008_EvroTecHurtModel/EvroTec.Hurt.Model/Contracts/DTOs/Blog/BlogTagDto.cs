/*
 * Blog tag given as an id and a name, and listed on blog posts.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Blog
{
    public class BlogTagDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
