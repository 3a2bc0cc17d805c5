/*
 * Holds the coupon fields that can be edited in place in a table row. Description and Active match
 * the InlineEditPropertyName values on the coupon table model's columns.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Coupon
{
    public class AdminBetaCouponObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Opis")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? Description { get; set; }

        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool Active { get; set; }
    }
}
