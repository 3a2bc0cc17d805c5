namespace EvroTec.Hurt.Model
{
    public class KategoriaKlienta
    {
    }
}
