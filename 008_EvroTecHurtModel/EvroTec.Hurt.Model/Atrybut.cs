/*
 * Product attribute with three ways to build it: empty, from a name and id, or as a copy of
 * another attribute, plus a static hash that maps a name to a stable non-negative Id.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Atrybut produktu (grupa cech, np. Kolor).
    /// </summary>
    public class Atrybut
    {
        public Atrybut()
        {
        }

        public Atrybut(string nazwa, int id)
        {
            Nazwa = nazwa;
            Id = id;
            // Symbol is the trimmed, lowercased name, e.g. " Kolor " gives "kolor"; a null name
            // throws here.
            Symbol = nazwa.Trim().ToLower();
        }

        /// <summary> Kopia atrybutu. </summary>
        public Atrybut(Atrybut atrybut)
        {
            Id = atrybut.Id;
            Nazwa = atrybut.Nazwa;
            // Symbol is copied as stored, not recomputed from Nazwa.
            Symbol = atrybut.Symbol;
            Kolejnosc = atrybut.Kolejnosc;
            PokazujNaLiscieProduktow = atrybut.PokazujNaLiscieProduktow;
            PokazujWWyszukiwaniu = atrybut.PokazujWWyszukiwaniu;
            JezykId = atrybut.JezykId;
        }

        public int Id { get; set; }

        public string Nazwa { get; set; }

        public string Symbol { get; set; }

        public int Kolejnosc { get; set; }

        public bool PokazujNaLiscieProduktow { get; set; }

        public bool PokazujWWyszukiwaniu { get; set; }

        public int JezykId { get; set; }

        /// <summary> Stałe, dodatnie Id atrybutu wyliczone z jego nazwy (pierwsze 4 bajty skrótu SHA-256). </summary>
        public static int WyliczId(string nazwa)
        {
            using (var sha = SHA256.Create())
            {
                byte[] skrot = sha.ComputeHash(Encoding.UTF8.GetBytes(nazwa ?? string.Empty));
                // The AND with int.MaxValue clears the sign bit, so the result lies between 0 and
                // int.MaxValue, and the same name always yields the same Id; a null name hashes
                // like an empty one.
                return BitConverter.ToInt32(skrot, 0) & int.MaxValue;
            }
        }
    }
}
