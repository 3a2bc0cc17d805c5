/*
 * Currency table filter that adds nothing to the inherited AdminBetaObjectTableFilter.
 */
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Currency
{
    public class AdminBetaCurrencyTableFilter : AdminBetaObjectTableFilter
    {
    }
}
