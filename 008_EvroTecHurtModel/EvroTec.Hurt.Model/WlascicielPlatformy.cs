namespace EvroTec.Hurt.Model
{
    public class WlascicielPlatformy
    {
    }
}
