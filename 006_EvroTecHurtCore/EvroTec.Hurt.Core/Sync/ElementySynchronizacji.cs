namespace EvroTec.Hurt.Core.Sync
{
    /// <summary>
    /// Elementy synchronizacji z ERP, każdy z własnym zadaniem synchronizacji; wartości oznaczone [Obsolete] nie dostają zadania.
    /// Kod nie nazywa żadnej wartości.
    /// </summary>
    public enum ElementySynchronizacji
    {
    }
}
