namespace EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka
{
    /// <summary>
    /// Warunek zależny od wartości koszyka.
    /// </summary>
    public interface IWarunekWartosciKoszyka
    {
    }
}
