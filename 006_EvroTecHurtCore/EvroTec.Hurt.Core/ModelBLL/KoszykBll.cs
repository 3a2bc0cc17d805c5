using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Koszyk klienta w warstwie logiki.
    /// </summary>
    public class KoszykBll : IKoszykiBLL
    {
    }
}
