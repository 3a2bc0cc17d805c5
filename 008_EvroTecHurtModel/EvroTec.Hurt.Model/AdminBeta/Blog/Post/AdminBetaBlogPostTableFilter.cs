/*
 * Describes the filter fields of the blog post admin table. Each property is nullable or a string,
 * so a criterion left unset stays null and is told apart from a real value such as 0 or false.
 * Labels and editor kinds come from attributes, and each dictionary field names either an API path
 * or an enum as the source of its choices.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using Admin = EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Post
{
    [FriendlyName("Wpisy bloga")]
    public class AdminBetaBlogPostTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// The blank line between the attributes and the property is allowed; both attributes still
        /// apply to Id.
        /// </summary>
        [FriendlyName("ID")]
        [Admin.WymuszonyTypEdytora(TypEdytora.Liczba)]

        public long? Id { get; set; }

        [FriendlyName("Kategoria bloga")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [Admin.PobieranieSlownikaApi("/api3/blog/dictionary/categories")]
        public long? CategoryId { get; set; }

        [FriendlyName("Tytuł")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string BlogPostTitle { get; set; }
        /// <summary>
        /// Created and Published are plain strings edited as text, not DateTime values, so no date
        /// parsing happens in this class.
        /// </summary>
        [FriendlyName("Data dodania")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Created { get; set; }

        [FriendlyName("Dla kogo widoczny")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [Admin.SlownikZEnuma(typeof(AccesLevel))]
        public AccesLevel? AccessLevel { get; set; }

        /// <summary>
        /// Only Active carries Niewymagane in this filter.
        /// </summary>
        [FriendlyName("Aktywny")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleBool)]
        [Niewymagane]
        public bool? Active { get; set; }

        [FriendlyName("Treść")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Content { get; set; }

        [FriendlyName("Słowa kluczowe")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [Admin.PobieranieSlownikaApi("/api3/adminBeta/blog/dictionary/tags")]
        public long? Tags { get; set; }

        [FriendlyName("Kolejność")]
        [Admin.WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Order { get; set; }

        [FriendlyName("Data publikacji")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Published { get; set; }
    }
}
