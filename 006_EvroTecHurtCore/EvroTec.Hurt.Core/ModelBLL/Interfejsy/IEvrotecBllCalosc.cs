using log4net;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Usługi platformy dostępne z jednego miejsca (moduły przez Calosc, słowniki i skrypty przez BllBaza&lt;EvrotecBllCalosc&gt;).
    /// </summary>
    public interface IEvrotecBllCalosc
    {
        IDaneDostep DostepDane { get; }

        IConfigBLL Konfiguracja { get; }

        IZadaniaDostep ZadaniaDostep { get; }

        IProfilKlientaDostep ProfilKlienta { get; }

        ICechyAtrybuty CechyAtrybuty { get; }

        ILog Log { get; }

        IPunktyDostep PunktyDostep { get; }
    }
}
