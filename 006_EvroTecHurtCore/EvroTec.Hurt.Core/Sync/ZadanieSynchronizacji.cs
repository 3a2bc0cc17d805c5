namespace EvroTec.Hurt.Core.Sync
{
    /// <summary>
    /// Zadanie synchronizatora dla jednego elementu synchronizacji.
    /// </summary>
    public class ZadanieSynchronizacji
    {
        public ZadanieSynchronizacji(ElementySynchronizacji typZadaniaSynchronizacji)
        {
            TypZadaniaSynchronizacji = typZadaniaSynchronizacji;
        }

        public ElementySynchronizacji TypZadaniaSynchronizacji { get; set; }

        /// <summary> Przerwa w minutach między kolejnymi uruchomieniami. </summary>
        public int IleMinutCzekacDoKolejnegoUruchomienia { get; set; }
    }
}
