using System;
using System.Configuration;
using System.Net.Sockets;
using System.Threading;

namespace EvroTec.Hurt.Tests.Moduly
{
    /// <summary>
    /// Stand-iny usług zewnętrznych modułów (stubs/Orbea, stubs/Freshdesk) uruchamiane raz na proces testów
    /// na portach z adresów w App.config testów (OrbeaUrl, AutovalidUrl), z loginem i kluczem podanymi tutaj.
    /// </summary>
    public static class StandIny
    {
        public const string OrbeaLogin = "dealer-7";
        public const string OrbeaHaslo = "tajne";
        public const string FreshdeskKlucz = "klucz-api";

        private static readonly Lazy<Uri> Orbea = new Lazy<Uri>(() => Uruchom("OrbeaUrl", port => EvroTec.Stubs.Orbea.Program.Main(new[] { port, OrbeaLogin, OrbeaHaslo })));
        private static readonly Lazy<Uri> Freshdesk = new Lazy<Uri>(() => Uruchom("AutovalidUrl", port => EvroTec.Stubs.Freshdesk.Program.Main(new[] { port, FreshdeskKlucz })));

        public static Uri OrbeaUrl => Orbea.Value;

        public static Uri FreshdeskUrl => Freshdesk.Value;

        private static Uri Uruchom(string klucz, Action<string> main)
        {
            var adres = new Uri(ConfigurationManager.AppSettings[klucz]);
            new Thread(() => main(adres.Port.ToString())) { IsBackground = true }.Start();
            for (int proba = 0; ; proba++)
            {
                try
                {
                    using (new TcpClient(adres.Host, adres.Port))
                    {
                        return adres;
                    }
                }
                catch (SocketException) when (proba < 100)
                {
                    Thread.Sleep(50);
                }
            }
        }
    }
}
