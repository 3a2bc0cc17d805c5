namespace EvroTec.Hurt.Model
{
    public class SzablonAkceptacji
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }

        /// <summary> Id głównego konta nadrzędnego, które utworzyło szablon </summary>
        public long Tworca { get; set; }
    }
}
