/*
 * Holds the optional criteria for filtering waybills: a document ID, a courier picked from a
 * dictionary, and a letter number as text.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Waybill
{
    /// <summary>
    /// CourierId and LetterNummber carry column attributes with CanOrder but no FilterPropertyName.
    /// </summary>
    public class AdminBetaWaybillTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// DocumentId carries no label or editor attribute, unlike the other two criteria.
        /// </summary>
        public long? DocumentId { get; set; }

        /// <summary>
        /// Kurier
        /// </summary>
        [FriendlyName("Kurier")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [AtrybutyKlas.Admin.PobieranieSlownikaApi("/api3/courier/dictionary")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true)]
        public long? CourierId { get; set; }

        /// <summary>
        /// Numer listu
        /// </summary>
        [FriendlyName("Numer listu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true)]
        public string LetterNummber { get; set; }
    }
}
