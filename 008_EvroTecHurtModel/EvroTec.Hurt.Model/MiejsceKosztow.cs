namespace EvroTec.Hurt.Model
{
    public class MiejsceKosztow
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }
    }
}
