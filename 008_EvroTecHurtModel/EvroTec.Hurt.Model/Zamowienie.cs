namespace EvroTec.Hurt.Model
{
    public class Zamowienie
    {
    }
}
