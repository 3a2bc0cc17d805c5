namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe
{
    /// <summary>
    /// Pole systemowe koszyka: reguła wyboru adresu dostawy.
    /// </summary>
    public interface IWyborAdresu
    {
    }
}
