/*
 * Range bounds kept as raw strings, not as decimals.
 */
namespace EvroTec.Hurt.Model.Web.AdminBeta.RangeModel
{
    public class AdminBetaDecimalRangeModel
    {
        public string ValueFrom { get; set; }
        public string ValueTo { get; set; }
    }
}
