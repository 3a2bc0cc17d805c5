/*
 * Groups a blog post's image fields, Image and Image1 to Image5, as labelled strings. The post
 * table model instead shows its image column as a nullable int named ImageId.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Post
{
    public class BlogPostImageFields
    {
        [FriendlyName("Zdjęcie główne")]
        public string Image { get; set; }

        [FriendlyName("Dodatkowe zdjęcie 1")]
        public string Image1 { get; set; }

        [FriendlyName("Dodatkowe zdjęcie 2")]
        public string Image2 { get; set; }

        [FriendlyName("Dodatkowe zdjęcie 3")]
        public string Image3 { get; set; }

        [FriendlyName("Dodatkowe zdjęcie 4")]
        public string Image4 { get; set; }

        [FriendlyName("Dodatkowe zdjęcie 5")]
        public string Image5 { get; set; }
    }
}
