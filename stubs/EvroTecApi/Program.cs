// Stand-in for the platform's REST API server (stubs/EvroTecApi): start with "mono EvroTecApi.exe <port> [settings.json]".
using System;
using System.IO;
using System.Threading;

namespace EvroTec.Stubs.EvroTecApi
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("Usage: EvroTecApi.exe <port> [settings.json]");
                return 1;
            }

            var settingsPath = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "evrotecapi.settings.json");
            using (var server = new EvroTecApiServer(StandInSettings.Load(settingsPath)))
            {
                server.Start(port);
                Console.WriteLine($"EvroTecApi stand-in listening on http://127.0.0.1:{port}/ (settings: {settingsPath})");

                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
