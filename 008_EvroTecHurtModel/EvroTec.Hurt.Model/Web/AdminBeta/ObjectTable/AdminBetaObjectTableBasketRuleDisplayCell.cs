/*
 * Rule summary cell. HasComment is derived from Comment and is false for both null and empty text.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableBasketRuleDisplayCell
    {
        public string FriendlyName { get; set; }

        public string FriendlyDescription { get; set; }

        public string Comment { get; set; }

        public string AutoDisableReason { get; set; }

        public bool HasComment => string.IsNullOrEmpty(Comment) == false;
    }
}
