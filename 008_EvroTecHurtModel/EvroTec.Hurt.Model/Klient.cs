namespace EvroTec.Hurt.Model
{
    public class Klient
    {
        public long Id { get; set; }

        public int JezykId { get; set; }
    }
}
