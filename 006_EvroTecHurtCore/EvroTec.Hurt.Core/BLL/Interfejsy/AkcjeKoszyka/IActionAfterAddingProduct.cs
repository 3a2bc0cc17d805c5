using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka
{
    /// <summary>
    /// Grupa reguł koszyka uruchamianych po dodaniu produktu do koszyka.
    /// </summary>
    public interface IActionAfterAddingProduct : IGrupaZadania
    {
    }
}
