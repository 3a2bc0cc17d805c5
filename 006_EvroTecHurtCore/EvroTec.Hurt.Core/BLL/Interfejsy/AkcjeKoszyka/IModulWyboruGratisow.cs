/*
 * Declares a contract for task-group cart modules that list free products offered to one client.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka
{
    /// <summary>
    /// Moduł koszyka udostępniający gratisy do wyboru.
    /// </summary>
    public interface IModulWyboruGratisow : IGrupaZadania
    {
        /// <summary>
        /// Receives only the client, not the cart contents.
        /// </summary>
        IList<OpisProduktuGratisowego> PobierzProdukty(IKlient klient);
    }
}
