namespace EvroTec.Hurt.Model
{
    public class SzablonAkceptacji
    {
    }
}
