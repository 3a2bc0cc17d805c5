namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Moduł zbudowany z wiersza tabeli Zadanie.
    /// </summary>
    public abstract class ModulStworzonyNaPodstawieZadania
    {
    }
}
