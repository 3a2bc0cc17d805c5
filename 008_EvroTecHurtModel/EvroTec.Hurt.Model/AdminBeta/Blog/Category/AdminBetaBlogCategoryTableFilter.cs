/*
 * Holds the criteria for filtering blog categories in the admin table, with each criterion's
 * editor chosen by WymuszonyTypEdytora.
 */
using System.ComponentModel.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Category
{
    [FriendlyName("Kategorie bloga")]
    public class AdminBetaBlogCategoryTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        /// <summary>
        /// Being nullable gives the filter a third, unset state besides true and false.
        /// </summary>
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Active { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Unlike the single BlogGroupId in the inline edit model, this is an array, so several
        /// groups can be selected from the same dictionary.
        /// </summary>
        [FriendlyName("Grupa")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/blog/dictionary/groups")]
        public long[] BlogGroupId { get; set; }

    }
}
