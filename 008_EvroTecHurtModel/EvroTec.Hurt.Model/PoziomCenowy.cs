namespace EvroTec.Hurt.Model
{
    public class PoziomCenowy
    {
    }
}
