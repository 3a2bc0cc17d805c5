using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka
{
    /// <summary>
    /// Moduł gratisów koszyka: uruchamiany po ustawieniu cen gratisów.
    /// </summary>
    public interface IModulKoszykGratisy : IGrupaZadania
    {
        /// <summary> Komunikat o warunku otrzymania gratisu dla koszyka; null, gdy nie ma czego pokazać. </summary>
        Komunikat KomunikatWarunku(IKoszykiBLL koszyk, IKlient zadajacy);
    }
}
