/*
 * Sets up log4net from the application config, then starts a background thread that blocks until
 * SIGINT or SIGTERM arrives and sets a ManualResetEvent that the module loop also uses.
 * StartPlatformy is built from appSettings, runs its startup steps, then repeats until that event
 * is set. The process returns 0 after a normal stop and 1 after logging any exception.
 */
using System;
using System.Configuration;
using System.Threading;
using log4net;
using log4net.Config;
using Mono.Unix;
using Mono.Unix.Native;

namespace EvroTec.Hurt.Start
{
    /// <summary>
    /// Start platformy EvroTec Hurt z konsoli: ustawienia i log4net z App.config, kroki startu, potem moduły platformy
    /// raz dziennie, aż do Ctrl+C (SIGINT) albo SIGTERM.
    /// </summary>
    public static class Program
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        public static int Main(string[] args)
        {
            XmlConfigurator.Configure();
            var zatrzymanie = new ManualResetEvent(false);
            var sygnaly = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            new Thread(() =>
            {
                UnixSignal.WaitAny(sygnaly);
                Log.Info("Zatrzymywanie...");
                // Setting the event makes the WaitOne in UruchamiajModulyPlatformy return true,
                // which ends its loop.
                zatrzymanie.Set();
            }) { IsBackground = true }.Start();

            try
            {
                using (var start = new StartPlatformy(UstawieniaStartu.ZAppSettings(ConfigurationManager.AppSettings)))
                {
                    start.Uruchom();
                    start.UruchamiajModulyPlatformy(zatrzymanie);
                }
                Log.Info("Zatrzymano");
                return 0;
            }
            catch (Exception ex)
            {
                Log.Fatal("Start platformy nie powiódł się", ex);
                return 1;
            }
        }
    }
}
