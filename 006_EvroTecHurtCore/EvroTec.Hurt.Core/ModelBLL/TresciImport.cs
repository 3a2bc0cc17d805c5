namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Treść strony importowana z pliku.
    /// </summary>
    public class TresciImport
    {
    }
}
