namespace EvroTec.Hurt.Model
{
    public class TrescWiersz
    {
    }
}
