/*
 * Cell carrying a nullable response date and a nullable day count, either of which may be unset.
 */
using System;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableResponseDaysLeftDisplayCell
    {
        public DateTime? ResponseDate { get; set; }
        public int? DaysLeft { get; set; }
    }
}
