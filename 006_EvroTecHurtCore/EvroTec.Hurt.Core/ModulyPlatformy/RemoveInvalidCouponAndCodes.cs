/*
 * Deletes stale coupon codes and then stale coupons, passing the same configured day count to both
 * providers and returning two fixed informational messages. Both providers are resolved once per
 * module instance, through the dependency resolver, when the fields initialize.
 */
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Providers.Coupon;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model48;

namespace EvroTec.Hurt.Core.ModulyPlatformy
{
    [ModulStandardowy]
    [FriendlyName("Usuwanie niewaznych kuponów i kodów", FriendlyOpis = "Usuwa użyte lub przeterminowane kupony oraz kody")]
    public class RemoveInvalidCouponAndCodes : ModulPlatformy
    {
        private readonly ICouponProvider _couponProvider = Dependency.Resolver.Resolve<ICouponProvider>();
        private readonly ICouponCodeProvider _couponCodeProvider = Dependency.Resolver.Resolve<ICouponCodeProvider>();

        [WidoczneListaAdmin]
        [FriendlyName("Po ilu dniach od upłynięcia daty ważności można usunąć kody oraz kupony", "Domyślnie czas od upłynięcia daty ważności")]
        public int ExpiredDays { get; set; }

        /// <summary>
        /// Codes are removed before coupons, and both calls receive the same ExpiredDays value. The
        /// returned messages are constant text, so they do not say how many rows were removed or
        /// whether anything was removed.
        /// </summary>
        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            _couponCodeProvider.RemoveInvalidCouponCodes(this.ExpiredDays);
            _couponProvider.RemoveInvalidCoupons(this.ExpiredDays);

            return new KomunikatyLog()
            {
                new Komunikat($"Removed coupon codes that were expired and used", KomunikatRodzaj.Informacja),
                new Komunikat($"Removed coupons that were inactive, have no codes and were expired", KomunikatRodzaj.Informacja),
            };
        }
    }
}
