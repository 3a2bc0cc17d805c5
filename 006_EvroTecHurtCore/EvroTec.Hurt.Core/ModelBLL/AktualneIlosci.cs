namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Ilość produktu w koszyku po zmianie.
    /// </summary>
    public class AktualneIlosci
    {
        public long ProduktId { get; set; }

        public decimal Ilosc { get; set; }
    }
}
