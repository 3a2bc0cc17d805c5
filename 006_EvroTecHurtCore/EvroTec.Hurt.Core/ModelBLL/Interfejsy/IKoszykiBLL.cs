namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Koszyk klienta w warstwie logiki.
    /// </summary>
    public interface IKoszykiBLL
    {
    }
}
