/*
 * Exposes the platform services as properties, each of which calls Resolver.Resolve on every read.
 * Nothing is cached here, so each access returns whatever the container hands out at that moment.
 * The single instance of this class comes from BllBaza.
 */
using log4net;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Korzeń usług platformy (BllBaza&lt;EvrotecBllCalosc&gt;.PobierzInstancje): każda usługa pochodzi z kontenera,
    /// który obsługuje EvroTec.Hurt.Model.Dependency.Resolver (wypełnia go start programu).
    /// </summary>
    public class EvrotecBllCalosc : BllBaza<EvrotecBllCalosc>, IEvrotecBllCalosc
    {
        /// <summary>
        /// Repeated reads of the same property resolve again each time, so keep a local reference
        /// when one object must be used across several calls.
        /// </summary>
        public IDaneDostep DostepDane => Resolver.Resolve<IDaneDostep>();

        public IConfigBLL Konfiguracja => Resolver.Resolve<IConfigBLL>();

        public IZadaniaDostep ZadaniaDostep => Resolver.Resolve<IZadaniaDostep>();

        public IProfilKlientaDostep ProfilKlienta => Resolver.Resolve<IProfilKlientaDostep>();

        public ICechyAtrybuty CechyAtrybuty => Resolver.Resolve<ICechyAtrybuty>();

        public ILog Log => Resolver.Resolve<ILog>();

        public IPunktyDostep PunktyDostep => Resolver.Resolve<IPunktyDostep>();
    }
}
