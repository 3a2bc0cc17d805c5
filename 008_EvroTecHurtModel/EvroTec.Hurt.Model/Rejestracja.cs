namespace EvroTec.Hurt.Model
{
    public class Rejestracja
    {
    }
}
