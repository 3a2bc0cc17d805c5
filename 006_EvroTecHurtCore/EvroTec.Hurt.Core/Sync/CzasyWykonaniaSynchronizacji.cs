using System;

namespace EvroTec.Hurt.Core.Sync
{
    /// <summary>
    /// Czasy ostatniego uruchomienia modułu synchronizacji (Id jego zadania) przesyłane przez synchronizator.
    /// </summary>
    public class CzasyWykonaniaSynchronizacji
    {
        public long IdSynchronizacji { get; set; }

        public DateTime OstatnieUruchomienieStart { get; set; }

        public DateTime OstatnieUruchomienieKoniec { get; set; }
    }
}
