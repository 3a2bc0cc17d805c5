namespace EvroTec.Hurt.Model
{
    public class SzablonAkceptacjiPoziomy
    {
        public int Id { get; set; }

        public int SzablonAkceptacjiId { get; set; }

        public int Poziom { get; set; }

        /// <summary> Id klientów akceptujących koszyki na tym poziomie </summary>
        public long[] Klienci { get; set; }
    }
}
