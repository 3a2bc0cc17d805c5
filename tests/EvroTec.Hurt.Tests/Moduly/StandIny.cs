using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net.Sockets;
using System.Reflection;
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
            var adres = new Uri(UstawienieZKonfiguracjiTestow(klucz));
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

        /// <summary>
        /// Pod Mono pierwszy klient SOAP w procesie (System.Web.Services, np. w testach UPS) przełącza konfigurację procesu na konfigurację
        /// System.Web, w której nie ma appSettings pliku konfiguracyjnego testów. Przełączenie wywoływane jest więc od razu, a ustawienie
        /// z pliku testów (App.config) wpisywane do appSettings procesu, z których czytają je moduły.
        /// </summary>
        private static string UstawienieZKonfiguracjiTestow(string klucz)
        {
            var _ = System.Web.Services.Configuration.WebServicesSection.Current;
            string wartosc = ConfigurationManager.OpenExeConfiguration(typeof(StandIny).Assembly.Location).AppSettings.Settings[klucz].Value;
            var ustawienia = ConfigurationManager.AppSettings;
            if (ustawienia[klucz] != wartosc)
            {
                typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ustawienia, false);
                ustawienia[klucz] = wartosc;
            }
            return wartosc;
        }
    }
}
