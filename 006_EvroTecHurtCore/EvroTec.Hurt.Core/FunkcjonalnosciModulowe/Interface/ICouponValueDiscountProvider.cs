namespace EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface
{
    /// <summary>
    /// Wtyczka (MEF) wyliczająca wartość kuponu rabatowego; metadane eksportu: CouponValueDiscountIdentity i FriendlyNameAttribute.
    /// </summary>
    public interface ICouponValueDiscountProvider
    {
    }
}
