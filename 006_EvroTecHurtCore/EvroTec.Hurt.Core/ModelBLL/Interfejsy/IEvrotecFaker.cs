namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Generator przykładowych danych (koszyki, zamówienia, dokumenty, formularze) do podglądów.
    /// </summary>
    public interface IEvrotecFaker
    {
    }
}
