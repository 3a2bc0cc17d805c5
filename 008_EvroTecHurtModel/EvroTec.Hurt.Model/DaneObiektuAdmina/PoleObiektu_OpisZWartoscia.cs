namespace EvroTec.Hurt.Model.DaneObiektuAdmina
{
    public class PoleObiektu_OpisZWartoscia
    {
    }
}
