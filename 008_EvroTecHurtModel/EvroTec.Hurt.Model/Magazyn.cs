namespace EvroTec.Hurt.Model
{
    public class Magazyn
    {
    }
}
