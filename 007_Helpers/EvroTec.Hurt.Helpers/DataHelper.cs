using System;

namespace EvroTec.Hurt.Helpers
{
    /// <summary>
    /// Sprawdzanie wartości odczytanych z bazy.
    /// </summary>
    public static class DataHelper
    {
        /// <summary> Czy wartość jest pusta: null albo DBNull. </summary>
        public static bool IsNullorDBNull(object wartosc)
        {
            return wartosc == null || wartosc is DBNull;
        }
    }
}
