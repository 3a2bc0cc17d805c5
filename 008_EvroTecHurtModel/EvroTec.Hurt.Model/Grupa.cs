namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Grupa kategorii produktów.
    /// </summary>
    public class Grupa
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }

        /// <summary> Grupa kategorii z producentami produktów. </summary>
        public bool Producencka { get; set; }
    }
}
