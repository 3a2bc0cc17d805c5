namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Klasa bazowa modułów synchronizacji.
    /// </summary>
    public abstract class ModulSynchronizacji_KlasaBazowa : ModulStworzonyNaPodstawieZadania
    {
    }
}
