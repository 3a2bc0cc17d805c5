/*
 * Carries Name, the one editable value of a blog tag row, which the tag table's Name column points
 * to through InlineEditPropertyName.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using Admin = EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Tag
{
    public class AdminBetaBlogTagObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Nazwa")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }
    }
}
