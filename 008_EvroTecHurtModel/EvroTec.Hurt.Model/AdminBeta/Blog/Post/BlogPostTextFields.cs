/*
 * Groups a blog post's text fields, Title, Description, Content and Text1 to Text5, as labelled
 * strings. Each property carries WidoczneListaAdmin with the same five true arguments, so changing
 * those arguments for every field means editing each property. Title and Content share their names
 * with columns of the post table model.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Post
{
    public class BlogPostTextFields
    {
        [FriendlyName("Tytuł")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string Title { get; set; }

        [FriendlyName("Krótki opis")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string Description { get; set; }

        [FriendlyName("Pełna treść wpisu")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string Content { get; set; }

        [FriendlyName("Dodatkowa treść wpisu 1")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string Text1 { get; set; }

        [FriendlyName("Dodatkowa treść wpisu 2")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string Text2 { get; set; }

        [FriendlyName("Dodatkowa treść wpisu 3")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string Text3 { get; set; }

        [FriendlyName("Dodatkowa treść wpisu 4")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string Text4 { get; set; }

        [FriendlyName("Dodatkowa treść wpisu 5")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string Text5 { get; set; }
    }
}
