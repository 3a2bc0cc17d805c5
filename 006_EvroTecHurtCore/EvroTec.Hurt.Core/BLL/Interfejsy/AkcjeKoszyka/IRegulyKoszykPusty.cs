using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka
{
    /// <summary>
    /// Grupa reguł koszyka uruchamianych, gdy koszyk nie ma pozycji.
    /// </summary>
    public interface IRegulyKoszykPusty : IGrupaZadania
    {
    }
}
