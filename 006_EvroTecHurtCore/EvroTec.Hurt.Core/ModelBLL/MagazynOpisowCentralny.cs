/*
 * Deduplicates strings across the whole process by keying each text on the 64-bit XxHash of its
 * UTF-8 bytes. The table holds weak references, so a repeated text returns one shared instance
 * while unused texts can still be garbage collected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Hashing;
using System.Text;

namespace EvroTec.Hurt.Core.ModelBLL
{
    public class MagazynOpisowCentralny : IMagazynOpisowCentralny
    {
        /// <summary>
        /// Static, so every instance shares one table, and the concurrent dictionary lets several
        /// threads call in at once.
        /// </summary>
        private static readonly ConcurrentDictionary<ulong, WeakReference<string>> _slownik =
            new ConcurrentDictionary<ulong, WeakReference<string>>();

        public int LiczbaPozycji => _slownik.Count;

        public string PobierzTekst(string tekstWejscie)
        {
            if (tekstWejscie == null)
                return null;

            if (tekstWejscie.Length == 0)
                return string.Empty;

            var hash = WyliczHash(tekstWejscie);
            // Repeats until a lookup, replace or add succeeds, because a failed TryUpdate or
            // TryAdd means another thread changed the entry first.
            while (true)
            {
                if (_slownik.TryGetValue(hash, out var referencja))
                {
                    if (referencja.TryGetTarget(out var zapamietany))
                        return zapamietany;

                    // The cached string was collected, so its dead reference is swapped for this
                    // input, but only if no other thread has replaced it already.
                    if (_slownik.TryUpdate(hash, new WeakReference<string>(tekstWejscie), referencja))
                        return tekstWejscie;

                    continue;
                }

                if (_slownik.TryAdd(hash, new WeakReference<string>(tekstWejscie)))
                    return tekstWejscie;
            }
        }

        public int UsunMartweReferencje()
        {
            var usuniete = 0;
            // The ICollection view's Remove matches the whole key/value pair, so it deletes the
            // entry only while it still holds this dead reference.
            ICollection<KeyValuePair<ulong, WeakReference<string>>> kolekcja = _slownik;
            foreach (var wpis in _slownik)
            {
                if (!wpis.Value.TryGetTarget(out _) && kolekcja.Remove(wpis))
                    usuniete++;
            }

            return usuniete;
        }

        public ulong WyliczHash(string tekst)
        {
            return XxHash64.HashToUInt64(Encoding.UTF8.GetBytes(tekst));
        }
    }
}
