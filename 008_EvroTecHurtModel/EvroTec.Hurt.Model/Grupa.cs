namespace EvroTec.Hurt.Model
{
    public class Grupa
    {
    }
}
