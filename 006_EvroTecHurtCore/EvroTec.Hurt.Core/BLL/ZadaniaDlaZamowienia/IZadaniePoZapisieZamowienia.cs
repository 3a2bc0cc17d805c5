using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia
{
    /// <summary>
    /// Grupa zadań uruchamianych po zapisaniu zamówienia utworzonego z koszyka.
    /// </summary>
    public interface IZadaniePoZapisieZamowienia : IGrupaZadania
    {
    }
}
