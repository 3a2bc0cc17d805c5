namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Zadanie będące modułem synchronizacji.
    /// </summary>
    public class Zadanie_ModulSynchronizacji : Zadanie
    {
    }
}
