/*
 * Describes the editable fields of a currency row in an admin object table: each property gets its
 * column label through FriendlyName and a forced editor kind through WymuszonyTypEdytora.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Currency
{
    public class AdminBetaCurrencyObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Symbol w ERP")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string CurrencyERP { get; set; }

        [FriendlyName("Symbol w B2B")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string CurrencyB2B { get; set; }

        [FriendlyName("Numer konta")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// ExchangeRate is the only field forced to the numeric editor; the other three use the
        /// text field editor.
        /// </summary>
        [FriendlyName("Kurs")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public decimal ExchangeRate { get; set; }
    }
}
