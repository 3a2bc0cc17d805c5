/*
 * Groups a blog post's three gallery fields as labelled strings; the post table model carries
 * Gallery1 to Gallery3 under the same names and labels.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Post
{
    public class BlogPostGalleryFields
    {
        [FriendlyName("Galeria 1")]
        public string Gallery1 { get; set; }

        [FriendlyName("Galeria 2")]
        public string Gallery2 { get; set; }

        [FriendlyName("Galeria 3")]
        public string Gallery3 { get; set; }
    }
}
