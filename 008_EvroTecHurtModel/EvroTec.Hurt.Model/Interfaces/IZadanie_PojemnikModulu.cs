using System;

namespace EvroTec.Hurt.Model.Interfaces
{
    /// <summary>
    /// Moduł podający typ zadania, w którym jest zapisywany.
    /// </summary>
    public interface IZadanie_PojemnikModulu
    {
        Type Zadanie_PojemnikDlaModulu { get; }
    }
}
