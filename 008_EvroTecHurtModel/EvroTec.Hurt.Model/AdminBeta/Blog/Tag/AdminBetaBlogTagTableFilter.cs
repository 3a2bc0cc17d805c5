/*
 * Filter fields for the blog tag admin table: a nullable Id and a Name string, each null when left
 * unset.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using Admin = EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Tag
{
    [FriendlyName("Tagi wpisów bloga")]
    public class AdminBetaBlogTagTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [Admin.WymuszonyTypEdytora(TypEdytora.Liczba)]

        public long? Id { get; set; }

        /// <summary>
        /// The tag table model's Name column names this property in its FilterPropertyName string.
        /// </summary>
        [FriendlyName("Nazwa")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }


    }
}
