using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Site
{
    /// <summary>
    /// Model do edycji inline pola „Nazwa” w tabeli witryn
    /// </summary>
    public class AdminBetaSiteObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        /// <summary>
        /// Nazwa
        /// </summary>
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }
    }
}
