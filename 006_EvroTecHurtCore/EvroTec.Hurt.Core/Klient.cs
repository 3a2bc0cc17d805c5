using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Dependency;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Klient platformy w warstwie logiki.
    /// </summary>
    public class Klient : Model.Klient, IKlient
    {
        public IKlient Subkonta_GlowneKontoNadrzedne()
        {
            return Resolver.Resolve<ISubkontaDostep>().PobierzGlowneKontoNadrzedne(this);
        }

        public Dictionary<int, string> Subkonta_DostepneMiejscaKosztow => Resolver.Resolve<ISubkontaDostep>().PobierzDostepneMiejscaKosztow(this);
    }
}
