namespace EvroTec.Hurt.Model
{
    public class StanNaMagazynie
    {
    }
}
