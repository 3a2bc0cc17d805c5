/*
 * Holds the two criteria, Id and Name, for filtering blog groups in the admin table, each with an
 * editor set by WymuszonyTypEdytora. Both can hold null, so either can be left out.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Group
{
    [FriendlyName("Grupy bloga")]
    public class AdminBetaBlogGroupTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }
    }
}
