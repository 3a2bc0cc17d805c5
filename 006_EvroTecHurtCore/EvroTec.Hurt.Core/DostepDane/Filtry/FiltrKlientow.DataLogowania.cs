using System;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.DostepDane.Filtry
{
    public partial class FiltrKlientow
    {
        /// <summary>
        /// Klienci, którzy logowali się od podanej daty
        /// </summary>
        public FiltrKlientow DataOstatniegoLogowania(DateTime odDaty)
        {
            _wyrazenie = _wyrazenie.And(x => x.DataOstatniegoLogowania >= odDaty);
            return this;
        }
    }
}
