using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.BLL.Interfejsy
{
    /// <summary>
    /// Zbieranie komunikatów dla klienta pogrupowanych wg rodzaju.
    /// </summary>
    public interface IKomunikatBll
    {
        void DodajKomunikat(ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty, Komunikat komunikat);
    }
}
