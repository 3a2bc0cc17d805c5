/*
 * Carries the values an admin may change on one blog post row when an object table edits it
 * inline. The properties hold no logic; each pairs a FriendlyName label with a WymuszonyTypEdytora
 * editor kind.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using Admin = EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Blog.Post
{
    public class AdminBetaBlogPostObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Tytuł")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Title { get; set; }

        /// <summary>
        /// Non-nullable, unlike the filter's AccessLevel, so it is never null; SlownikZEnuma takes
        /// its choices from the AccesLevel enum.
        /// </summary>
        [FriendlyName("Dla kogo widoczny")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [Admin.SlownikZEnuma(typeof(AccesLevel))]
        public AccesLevel AccessLevel { get; set; }

        [FriendlyName("Aktywny")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool Active { get; set; }

        [FriendlyName("Kolejność")]
        [Admin.WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int Order { get; set; }
    }
}
