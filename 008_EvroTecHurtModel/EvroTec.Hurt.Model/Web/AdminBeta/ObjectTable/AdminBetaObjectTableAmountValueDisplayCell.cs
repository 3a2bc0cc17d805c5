/*
 * Cell that stores net and gross amounts as strings already joined with the currency name by the
 * GetValueWithCurrencyName extension, computed once in the constructor.
 */
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableAmountValueDisplayCell
    {
        public AdminBetaObjectTableAmountValueDisplayCell(decimal? nettoValue, decimal? grossValue, string currencyName)
        {
            NetValue = nettoValue.GetValueWithCurrencyName(currencyName);
            GrossValue = grossValue.GetValueWithCurrencyName(currencyName);
        }

        public string NetValue { get; set; }
        public string GrossValue { get; set; }
    }
}
