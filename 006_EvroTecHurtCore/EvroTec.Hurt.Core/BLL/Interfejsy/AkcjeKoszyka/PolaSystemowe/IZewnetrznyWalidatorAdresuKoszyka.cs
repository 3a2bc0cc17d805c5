using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe
{
    /// <summary>
    /// Reguła koszyka sprawdzająca adres koszyka zewnętrznym walidatorem.
    /// </summary>
    public interface IZewnetrznyWalidatorAdresuKoszyka : IGrupaZadania
    {
    }
}
