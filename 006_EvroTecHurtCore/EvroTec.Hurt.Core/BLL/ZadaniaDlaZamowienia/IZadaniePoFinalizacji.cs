using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia
{
    /// <summary>
    /// Grupa reguł koszyka sprawdzanych przy finalizacji koszyka (blokują finalizację).
    /// </summary>
    public interface IZadaniePoFinalizacji : IGrupaZadania
    {
    }
}
