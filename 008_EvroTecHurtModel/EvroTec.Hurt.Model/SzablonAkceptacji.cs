namespace EvroTec.Hurt.Model
{
    public class SzablonAkceptacji
    {
        public int Id { get; set; }
    }
}
