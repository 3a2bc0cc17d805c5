namespace EvroTec.Hurt.Model
{
    public class SzablonAkceptacjiPoziomy
    {
    }
}
