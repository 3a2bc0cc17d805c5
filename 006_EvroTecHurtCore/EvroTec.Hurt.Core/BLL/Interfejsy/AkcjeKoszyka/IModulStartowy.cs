using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka
{
    /// <summary>
    /// Grupa reguł koszyka uruchamianych przy każdym przeliczeniu koszyka z pozycjami.
    /// </summary>
    public interface IModulStartowy : IGrupaZadania
    {
    }
}
