using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Klient platformy w warstwie logiki.
    /// </summary>
    public class Klient : Model.Klient, IKlient
    {
    }
}
