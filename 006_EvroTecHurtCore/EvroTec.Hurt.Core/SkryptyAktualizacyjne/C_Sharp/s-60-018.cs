/*
 * Creates the super-admin account through the client provider, but only when an account with the
 * admin email exists and none with the super-admin email does, so running it again changes
 * nothing.
 */
namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    using EvroTec.Hurt.Core.BLL.Interfejsy;
    using EvroTec.Hurt.Core.Contracts.Wrappers;
    using System.Linq;
    using EvroTec.Hurt.UnityDependencyResolver;
    using EvroTec.Hurt.Core.Contracts.Providers;
    using EvroTec.Hurt.Core.Contracts.Providers.Client;

    public class s60_018 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            var clientProvider = Resolver.Resolve<IClientProvider>();
            var clientLightProvider = Resolver.Resolve<IClientLightProvider>();

            // Email matching is exact and case-sensitive, so an address stored with different
            // casing counts as missing.
            var clientItems = clientLightProvider.GetAllClients().Values.ToArray();

            var adminUser = clientItems.FirstOrDefault(x => x.Email == "admin@evrotec.net.pl");
            var superAdminUser = clientItems.FirstOrDefault(x => x.Email == "superadmin@evrotec.net.pl");
            
            if (adminUser is null || superAdminUser != null)
            {
                return;
            }

            clientProvider.GenerateSuperAdminAccount();
        }
    }
}
