// UPS Rate stand-in: starts SerwerUpsRate. Arguments: [prefix, default http://127.0.0.1:18702/] [tariff file, default taryfa.txt beside the program].
using System;
using System.IO;
using System.Threading;

namespace UpsRate
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefiks = args.Length > 0 ? args[0] : "http://127.0.0.1:18702/";
            var plik = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "taryfa.txt");
            using (new SerwerUpsRate(prefiks, Taryfa.Wczytaj(plik)))
            {
                Console.WriteLine("UPS Rate stand-in on " + prefiks + "webservices/Rate (tariff " + plik + ")");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
