/*
 * Carries the values an admin can edit directly in a blog category table row: the active flag, the
 * name and the group. AdminBetaBlogCategoryTableModel refers to these properties by name through
 * InlineEditPropertyName.
 */
using System.ComponentModel.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Category
{
    public class AdminBetaBlogCategoryObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool Active { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// A single group id chosen from the blog group dictionary; it is null when no group is
        /// set.
        /// </summary>
        [FriendlyName("Grupa")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/blog/dictionary/groups")]
        public long? BlogGroupId { get; set; }
    }
}
