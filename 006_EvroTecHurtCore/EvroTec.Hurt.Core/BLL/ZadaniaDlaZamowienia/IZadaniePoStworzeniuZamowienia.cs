using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia
{
    /// <summary>
    /// Grupa zadań uruchamianych na pozycjach zamówienia tworzonego z koszyka.
    /// </summary>
    public interface IZadaniePoStworzeniuZamowienia : IGrupaZadania
    {
    }
}
