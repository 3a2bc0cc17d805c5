namespace EvroTec.Hurt.Model
{
    public class Cecha
    {
        public long Id { get; set; }

        public string Nazwa { get; set; }
    }
}
