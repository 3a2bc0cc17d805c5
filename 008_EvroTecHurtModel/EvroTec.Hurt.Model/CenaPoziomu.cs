namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Cena produktu na poziomie cenowym.
    /// </summary>
    public class CenaPoziomu
    {
        public decimal Netto { get; set; }
    }
}
