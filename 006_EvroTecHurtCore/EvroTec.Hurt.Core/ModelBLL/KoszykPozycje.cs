namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Pozycja koszyka.
    /// </summary>
    public class KoszykPozycje : Interfejsy.IKoszykPozycja
    {
        public long Id { get; set; }

        public long ProduktId { get; set; }
    }
}
