// Example: asks the UPS rate of a 45 kg parcel, insured and sent cash on delivery, from the service that
// App.config names (the UPS Rate stand-in: start stubs/UpsRate first).
using System;
using EvroTec.Przesylki;

namespace EvroTec.Przesylki.Example
{
    public static class Program
    {
        public static void Main()
        {
            var ups = new Ups("login", "haslo", "klucz-licencji", false);
            ups.UstawParametryNadawcy("PL", "Kraków", "30-001", "ul. Długa 12", "A1B2C3");
            ups.UstawParametryAdresata("PL", "Łódź", "90-002", "ul. Piotrkowska 100");
            // value 1200 net, 23% to gross for insurance and COD, packages of at most 30 kg, UPS Standard (11)
            ups.UstawParametryPaczki(1200m, "PLN", 45m, 23m, 23m, 30m, "11", true, true);
            string waluta;
            var koszt = ups.PobierzKosztDostawy(out waluta);
            Console.WriteLine("Koszt dostawy UPS: " + koszt.ToString("0.00") + " " + waluta);
        }
    }
}
