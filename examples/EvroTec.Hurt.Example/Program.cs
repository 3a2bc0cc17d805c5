using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using EvroTec.Hurt.Start;
using log4net.Config;
using Unity;

namespace EvroTec.Hurt.Example
{
    /// <summary>
    /// Część hosta WWW: buduje kontener startu platformy tak jak start (StartPlatformy, kroki 1-5, ustawienia z App.config)
    /// i wywołuje usługi zaplecza tak, jak robiły to strony i kontrolery API.
    /// Użycie: EvroTec.Hurt.Example.exe &lt;część&gt; [argumenty części]
    /// </summary>
    public static class Program
    {
        private static readonly Dictionary<string, Action<IUnityContainer, string[]>> Czesci = new Dictionary<string, Action<IUnityContainer, string[]>>
        {
            { "koszyk", Koszyk.Uruchom },
            { "zamowienie", Zamowienie.Uruchom },
            { "uslugi", Uslugi.Uruchom },
            { "wirtualne", Wirtualne.Uruchom },
            { "adres", Adres.Uruchom },
        };

        public static int Main(string[] args)
        {
            XmlConfigurator.Configure();
            if (args.Length == 0 || !Czesci.TryGetValue(args[0], out var czesc))
            {
                Console.WriteLine("Użycie: EvroTec.Hurt.Example.exe <" + string.Join("|", Czesci.Keys) + "> [argumenty]");
                return 2;
            }
            using (var start = new StartPlatformy(UstawieniaStartu.ZAppSettings(ConfigurationManager.AppSettings)))
            {
                start.Uruchom();
                czesc(start.Kontener, args.Skip(1).ToArray());
            }
            return 0;
        }
    }
}
