namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Stan produktu w magazynie.
    /// </summary>
    public class StanNaMagazynie
    {
        public long ProduktId { get; set; }

        public int MagazynId { get; set; }

        public decimal Stan { get; set; }
    }
}
