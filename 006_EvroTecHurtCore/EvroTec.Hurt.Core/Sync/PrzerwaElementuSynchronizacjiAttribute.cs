using System;

namespace EvroTec.Hurt.Core.Sync
{
    /// <summary>
    /// Najkrótsza przerwa (w minutach) między uruchomieniami zadania synchronizacji danego elementu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PrzerwaElementuSynchronizacjiAttribute : Attribute
    {
        public PrzerwaElementuSynchronizacjiAttribute(int minimalnaWartoscPrzerwy)
        {
            MinimalnaWartoscPrzerwy = minimalnaWartoscPrzerwy;
        }

        public int MinimalnaWartoscPrzerwy { get; set; }
    }
}
