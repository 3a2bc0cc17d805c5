/*
 * Defines one row of the currency table. Every column can be ordered and names itself as its
 * filter property. Unlike the other table models here, each property also carries
 * WymuszonyTypEdytora with an editor kind.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Currency
{
    [FriendlyName("Waluty")]
    public class AdminBetaCurrencyTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public long Id { get; set; }

        /// <summary>
        /// CurrencyERP and CurrencyB2B hold the symbol on the ERP side and on the B2B side as
        /// separate text columns.
        /// </summary>
        [FriendlyName("Symbol w ERP")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(CurrencyERP))]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? CurrencyERP { get; set; }

        [FriendlyName("Symbol w B2B")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(CurrencyB2B))]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? CurrencyB2B { get; set; }

        [FriendlyName("Numer konta")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AccountNumber))]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? AccountNumber { get; set; }

        /// <summary>
        /// ExchangeRate is a decimal with the Liczba editor, so it has no null state and is 0 when
        /// never set.
        /// </summary>
        [FriendlyName("Kurs")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(ExchangeRate))]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public decimal ExchangeRate { get; set; }
    }
}
