namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.CartFields
{
    /// <summary>
    /// Pole koszyka, do którego klient dołącza plik (upload z koszyka, plik publiczny).
    /// </summary>
    public interface ICartFileField
    {
    }
}
