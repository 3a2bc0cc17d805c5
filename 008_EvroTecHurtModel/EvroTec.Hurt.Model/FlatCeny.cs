namespace EvroTec.Hurt.Model
{
    public class FlatCeny
    {
    }
}
