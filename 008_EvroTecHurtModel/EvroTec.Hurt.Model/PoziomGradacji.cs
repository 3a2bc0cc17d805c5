namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Poziom gradacji cenowej produktu.
    /// </summary>
    public class PoziomGradacji
    {
        public decimal CenaNetto { get; set; }

        /// <summary> Poziom, według którego liczona jest obecna cena. </summary>
        public bool AktualnaCena { get; set; }
    }
}
