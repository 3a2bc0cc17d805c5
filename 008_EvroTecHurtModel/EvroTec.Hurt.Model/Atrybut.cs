namespace EvroTec.Hurt.Model
{
    public class Atrybut
    {
    }
}
