namespace EvroTec.Hurt.Model
{
    public class MiejsceKosztow
    {
    }
}
