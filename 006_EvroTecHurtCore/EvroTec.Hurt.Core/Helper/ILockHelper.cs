using System;

namespace EvroTec.Hurt.Core.Helper
{
    /// <summary>
    /// Uruchamia kod pod blokadą nazwaną.
    /// </summary>
    public interface ILockHelper
    {
        /// <summary> Uruchamia akcję pod blokadą w obrębie procesu; gdy blokady nie uda się wziąć w podanym czasie, rzuca TimeoutException. </summary>
        void UruchomKodWLocku_BezUzywaniaCache(string nazwaLocka, Action akcja, int czasOczekiwaniaWSekundach);
    }
}
