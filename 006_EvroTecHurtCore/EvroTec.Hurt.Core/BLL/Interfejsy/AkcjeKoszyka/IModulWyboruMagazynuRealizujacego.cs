using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka
{
    /// <summary>
    /// Moduł koszyka udostępniający magazyny, z których można zrealizować zamówienie.
    /// </summary>
    public interface IModulWyboruMagazynuRealizujacego : IGrupaZadania
    {
        IList<Magazyn> PobierzDostepneMagazyny(IKlient klient);
    }
}
