namespace EvroTec.Hurt.Model
{
    public class SubkontoGrupa
    {
    }
}
