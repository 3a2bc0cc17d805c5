/*
 * Runs an action under a lock identified by a string name, with the wait for the lock given in
 * seconds.
 */
using System;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Helpers;

namespace EvroTec.Hurt.Core.Helper
{
    /// <summary>
    /// Blokady nazwane dla logiki koszyków.
    /// </summary>
    public class LockHelper : ILockHelper
    {
        private readonly ICacheBll cache;

        public LockHelper(ICacheBll cache)
        {
            this.cache = cache;
        }

        public void UruchomKodWLocku_BezUzywaniaCache(string nazwaLocka, Action akcja, int czasOczekiwaniaWSekundach)
        {
            // The seconds are multiplied by 1000 before reaching NamedLocker, so 5 becomes 5000. A
            // new locker instance is created on every call.
            new NamedLocker<string>(czasOczekiwaniaWSekundach * 1000).RunWithLock(nazwaLocka, akcja);
        }
    }
}
