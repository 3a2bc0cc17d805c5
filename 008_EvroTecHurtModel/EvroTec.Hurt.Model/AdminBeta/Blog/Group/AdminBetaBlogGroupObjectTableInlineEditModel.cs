/*
 * Carries the one value, the name, that an admin can edit inline in a blog group table row;
 * AdminBetaBlogGroupTableModel points at it through InlineEditPropertyName.
 */
using System.ComponentModel.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Group
{
    public class AdminBetaBlogGroupObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }
    }
}
