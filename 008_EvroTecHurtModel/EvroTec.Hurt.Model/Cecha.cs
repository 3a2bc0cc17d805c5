namespace EvroTec.Hurt.Model
{
    public class Cecha
    {
    }
}
