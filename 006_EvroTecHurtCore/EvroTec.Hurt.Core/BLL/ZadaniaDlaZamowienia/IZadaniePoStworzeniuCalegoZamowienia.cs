using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia
{
    /// <summary>
    /// Grupa zadań uruchamianych na całym zamówieniu tworzonym z koszyka.
    /// </summary>
    public interface IZadaniePoStworzeniuCalegoZamowienia : IGrupaZadania
    {
    }
}
