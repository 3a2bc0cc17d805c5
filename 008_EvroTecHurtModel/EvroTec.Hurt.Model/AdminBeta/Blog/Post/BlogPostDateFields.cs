/*
 * Groups a blog post's Created and Published values as labelled strings, with the same names and
 * types the post table model uses.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Post
{
    public class BlogPostDateFields
    {
        [FriendlyName("Data dodania")]
        public string Created { get; set; }

        [FriendlyName("Data publikacji")]
        public string Published { get; set; }
    }
}
