namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Koszyk czekający na akceptację na danym poziomie szablonu akceptacji
    /// </summary>
    public class AkceptacjaKoszykow
    {
        public long KoszykId { get; set; }

        public int SzablonAkceptacjiPoziomyId { get; set; }
    }
}
