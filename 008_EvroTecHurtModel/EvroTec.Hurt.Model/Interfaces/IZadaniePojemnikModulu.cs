namespace EvroTec.Hurt.Model.Interfaces
{
    /// <summary>
    /// Moduł zapisywany w zadaniu typu T (klasie zadania, której instancję tworzy się dla nowego modułu tego typu).
    /// </summary>
    public interface IZadaniePojemnikModulu<T>
    {
    }
}
