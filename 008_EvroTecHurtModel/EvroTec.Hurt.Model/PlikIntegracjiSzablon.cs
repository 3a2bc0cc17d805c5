namespace EvroTec.Hurt.Model
{
    public class PlikIntegracjiSzablon
    {
    }
}
