using System.Collections.Generic;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Cechy i atrybuty produktów.
    /// </summary>
    public interface ICechyAtrybuty
    {
        IList<Cecha> PobierzCechyOId(long[] idCech, int jezykId);
    }
}
