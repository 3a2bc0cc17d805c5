namespace EvroTec.Hurt.Model
{
    public class SzerokoscBootstrapWidok
    {
    }
}
