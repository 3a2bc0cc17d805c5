namespace EvroTec.Hurt.Model
{
    public class Ustawienie
    {
    }
}
