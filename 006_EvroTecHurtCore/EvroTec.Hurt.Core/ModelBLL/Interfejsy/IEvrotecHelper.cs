namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Kontekst bieżącego żądania (język, klient, koszyk) przekazywany do providerów.
    /// </summary>
    public interface IEvrotecHelper
    {
    }
}
