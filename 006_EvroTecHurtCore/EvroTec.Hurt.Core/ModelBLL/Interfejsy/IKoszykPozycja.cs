namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Pozycja koszyka.
    /// </summary>
    public interface IKoszykPozycja
    {
        long ProduktId { get; }
    }
}
