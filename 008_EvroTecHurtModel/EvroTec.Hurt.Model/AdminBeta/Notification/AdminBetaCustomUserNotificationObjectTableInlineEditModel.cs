/*
 * Declares the editable fields of a custom user notification row for inline editing in an admin
 * object table: a title shown in a text box and two dates shown in date pickers.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.Notification
{
    public class AdminBetaCustomUserNotificationObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Tytuł")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Both dates are nullable, so either one can be left empty in the date editor.
        /// </summary>
        [FriendlyName("Aktywny od")]
        [WymuszonyTypEdytora(TypEdytora.PoleDatowe)]
        public DateTime? ActiveFrom { get; set; }

        [FriendlyName("Aktywny do")]
        [WymuszonyTypEdytora(TypEdytora.PoleDatowe)]
        public DateTime? ActiveTo { get; set; }
    }
}
