namespace EvroTec.Hurt.Model
{
    public class Klient
    {
    }
}
