namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe
{
    /// <summary>
    /// Systemowe pole koszyka na etykietę listu przewozowego (plik dołączany do zamówienia).
    /// </summary>
    public interface IWaybillCartField
    {
    }
}
