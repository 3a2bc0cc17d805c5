using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Cechy produktów z tabeli Cecha (nazwy zapisane w bazie; język nie zmienia wyniku, jak w DaneDostep).
    /// </summary>
    public class CechyAtrybuty : ICechyAtrybuty
    {
        private readonly IDaneDostep daneDostep;

        public CechyAtrybuty(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Cechy o podanych Id, które są w bazie. </summary>
        public IList<Cecha> PobierzCechyOId(long[] idCech, int jezykId)
        {
            var szukane = new HashSet<long>(idCech);
            return daneDostep.Pobierz<Cecha>().Where(x => szukane.Contains(x.Id)).ToList();
        }
    }
}
