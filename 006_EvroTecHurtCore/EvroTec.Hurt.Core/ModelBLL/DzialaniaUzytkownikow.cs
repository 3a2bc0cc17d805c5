namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Zapisane działanie (zdarzenie) użytkownika platformy.
    /// </summary>
    public class DzialaniaUzytkownikow
    {
    }
}
