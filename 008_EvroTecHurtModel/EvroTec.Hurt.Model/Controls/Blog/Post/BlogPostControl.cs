/*
 * Holds an array of blog posts and an integer counter; nothing here keeps the two in step.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;

namespace EvroTec.Hurt.Model.Controls.Blog.Post
{
    public class BlogPostControl
    {
        public BlogPostDto[] BlogPosts { get; set; }

        public int Counter { get; set; }
    }
}
