using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Produkt bazowy widziany przez konkretnego klienta.
    /// </summary>
    public class ProduktKlienta : ProduktBazowy, IProduktKlienta
    {
    }
}
