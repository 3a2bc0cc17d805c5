using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace EvroTec.Hurt.Tests.Moduly
{
    /// <summary>
    /// Stand-iny usług zewnętrznych modułów i walidatorów adresów (stubs/Orbea, stubs/Freshdesk, stubs/FedEx, stubs/TNT) uruchamiane
    /// raz na proces testów na portach z adresów w App.config testów (OrbeaUrl, AutovalidUrl, FedExUrl, TntUrl), z danymi logowania podanymi tutaj.
    /// </summary>
    public static class StandIny
    {
        public const string OrbeaLogin = "dealer-7";
        public const string OrbeaHaslo = "tajne";
        public const string FreshdeskKlucz = "klucz-api";
        public const string FedExKlient = "klient-fedex";
        public const string FedExSekret = "sekret-fedex";
        public const string TntLogin = "uzytkownik-tnt";
        public const string TntHaslo = "haslo-tnt";

        private static readonly Lazy<Uri> Orbea = new Lazy<Uri>(() => Uruchom("OrbeaUrl", port => EvroTec.Stubs.Orbea.Program.Main(new[] { port, OrbeaLogin, OrbeaHaslo })));
        private static readonly Lazy<Uri> Freshdesk = new Lazy<Uri>(() => Uruchom("AutovalidUrl", port => EvroTec.Stubs.Freshdesk.Program.Main(new[] { port, FreshdeskKlucz })));
        private static readonly Lazy<Uri> FedEx = new Lazy<Uri>(() => Uruchom("FedExUrl", port => EvroTec.Stubs.FedEx.Program.Main(new[] { port, FedExKlient, FedExSekret })));
        private static readonly Lazy<Uri> Tnt = new Lazy<Uri>(() => Uruchom("TntUrl", port => EvroTec.Stubs.TNT.Program.Main(new[] { port, TntLogin, TntHaslo })));

        public static Uri OrbeaUrl => Orbea.Value;

        public static Uri FreshdeskUrl => Freshdesk.Value;

        public static Uri FedExUrl => FedEx.Value;

        public static Uri TntUrl => Tnt.Value;

        private static Uri Uruchom(string klucz, Action<string> main)
        {
            var adres = new Uri(UstawienieZKonfiguracjiTestow(klucz));
            new Thread(() => main(adres.Port.ToString())) { IsBackground = true }.Start();
            // Makes at most 101 connection attempts 50 ms apart, about 5 s in total. On attempt
            // 100 the filter is false, so the SocketException escapes and the Lazy caches it.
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
            // This must run before ConfigurationManager.AppSettings is read below. Otherwise the
            // later switch would replace the collection the value was written into.
            var _ = System.Web.Services.Configuration.WebServicesSection.Current;
            // Settings[klucz] is null for a key missing from App.config, so a missing key ends in
            // a NullReferenceException here.
            string wartosc = ConfigurationManager.OpenExeConfiguration(typeof(StandIny).Assembly.Location).AppSettings.Settings[klucz].Value;
            var ustawienia = ConfigurationManager.AppSettings;
            if (ustawienia[klucz] != wartosc)
            {
                // The process AppSettings collection is read-only. Clearing the non-public
                // IsReadOnly flag of NameObjectCollectionBase allows the write. This happens only
                // when the value differs.
                typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ustawienia, false);
                ustawienia[klucz] = wartosc;
            }
            return wartosc;
        }
    }
}
