// Part of the UPS Rate stand-in: the tariff it reads at start (key=value lines, see taryfa.txt).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UpsRate
{
    public class Taryfa
    {
        public string Waluta { get; private set; }
        public Dictionary<string, decimal[]> Uslugi { get; } = new Dictionary<string, decimal[]>();
        public decimal Ubezpieczenie { get; private set; }
        public decimal Pobranie { get; private set; }
        public decimal PobranieMin { get; private set; }
        public decimal RabatNegocjowany { get; private set; }
        public decimal MaxWagaPaczki { get; private set; }

        public static Taryfa Wczytaj(string plik)
        {
            var t = new Taryfa();
            foreach (var linia in File.ReadAllLines(plik).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                var kv = linia.Split(new[] { '=' }, 2);
                string klucz = kv[0].Trim(), wartosc = kv[1].Trim();
                if (klucz.StartsWith("Usluga."))
                {
                    t.Uslugi[klucz.Substring(7)] = wartosc.Split(';').Select(Liczba).ToArray();
                }
                else if (klucz == "Waluta")
                {
                    t.Waluta = wartosc;
                }
                else
                {
                    typeof(Taryfa).GetProperty(klucz).SetValue(t, Liczba(wartosc));
                }
            }
            return t;
        }

        private static decimal Liczba(string s) => decimal.Parse(s.Trim(), CultureInfo.InvariantCulture);
    }
}
