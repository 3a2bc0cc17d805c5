/*
 * Holds the optional criteria for filtering the units table, one property per column, each an
 * int?, bool? or string so any criterion can be left unset. The attributes on each property give
 * it a label and an editor type.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Unit
{
    /// <summary>
    /// The class-level FriendlyName labels the whole filter, while each property's
    /// WymuszonyTypEdytora picks its editor: Liczba for Id and Round, PoleTekstowe for Name, and
    /// PoleBool for IsActive and IsInteger.
    /// </summary>
    [FriendlyName("Jednostki")]
    public class AdminBetaUnitTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// ID
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// Nazwa
        /// </summary>
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Aktywna
        /// </summary>
        [FriendlyName("Aktywna")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? IsActive { get; set; }

        /// <summary>
        /// Całkowitoliczbowa
        /// </summary>
        [FriendlyName("Całkowitoliczbowa")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? IsInteger { get; set; }

        /// <summary>
        /// Zaokrąglenie
        /// </summary>
        [FriendlyName("Zaokrąglenie")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Round { get; set; }
    }
}
