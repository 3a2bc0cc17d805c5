namespace EvroTec.Hurt.Model
{
    public class MiejsceKosztow
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }

        /// <summary> Id głównego konta nadrzędnego, do którego należy miejsce kosztów </summary>
        public long KlientId { get; set; }
    }
}
