/*
 * Overall outcome of importing a coupon code file.
 */
namespace EvroTec.Hurt.Model.Enums.Coupon
{
    public enum CouponCodeImportResult
    {
        ImportSuccess,
        WrongFileContentType
    }
}
