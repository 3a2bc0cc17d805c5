/*
 * Deletes files older than a configured number of days from a folder under the deployment root,
 * which the file provider resolves to an absolute path. Outcomes are reported as messages rather
 * than exceptions. The run stops with an error message when the folder name is blank or the
 * resolved directory does not exist. It stops with an info message when no file is old enough.
 */
using DotLiquid.Util;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using System;
using System.IO;
using EvroTec.Hurt.Model48;

namespace EvroTec.Hurt.Core.ModulyPlatformy
{
    [FriendlyName(FriendlyName = "Usuwanie plików starszych niz podana ilosc dni z katalogu.", FriendlyOpis = "Usuwa również puste katalogi znajdujące się w podanym katalogu")]
    public class UsunPlikiStarszeNizPodanaIloscDni : ModulPlatformy
    {
        private readonly IFileProvider _fileProvider;

        [WidoczneListaAdmin]
        [FriendlyName("Po jakim czasie usuwać pliki (dni)", "Domyślnie 30 dni")]
        public int IloscDniPoKtorychPlikiZostanaUsuniete { get; set; }

        [WidoczneListaAdmin]
        [FriendlyName("Nazwa katalogu z którego moduł ma usunąć pliki", "Zaczynamy w głównej lokacji wdrożenia")]
        public string NazwaKataloguZKtoregoUsunacPliki { get; set; }

        public UsunPlikiStarszeNizPodanaIloscDni()
        {
            _fileProvider = Dependency.Resolver.Resolve<IFileProvider>();
            // A default of 30 days applies until the setting is overwritten.
            IloscDniPoKtorychPlikiZostanaUsuniete = 30;
        }

        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            var komunikaty = new KomunikatyLog();

            if (String.IsNullOrWhiteSpace(NazwaKataloguZKtoregoUsunacPliki))
            {
                var blad_1 = $"Należy podać katalog z którego moduł ma usunąć pliki. Popraw konfigurację.";
                komunikaty.Add(new Komunikat(blad_1, KomunikatRodzaj.Blad));
                return komunikaty;
            }

            var absolutePathToFileSystem = _fileProvider.GetAbsolutePathOnServer(NazwaKataloguZKtoregoUsunacPliki);

            if (!Directory.Exists(absolutePathToFileSystem))
            {
                var msg_1 = "Katalog nie istnieje, popraw konfiguracje modułu. Ścieżka:" + absolutePathToFileSystem;
                komunikaty.Add(new Komunikat(msg_1, KomunikatRodzaj.Blad));
                return komunikaty;
            }

            // The cutoff is the current local time minus the day count, keeping the time of day.
            // For example, with 30 days a run at 14:00 uses 14:00 thirty days earlier. A value of
            // 0 makes the cutoff the moment of the run.
            var dateNow = DateTime.Now.AddDays(-IloscDniPoKtorychPlikiZostanaUsuniete);
            // The "*" pattern lets any file name qualify, so age alone decides.
            var pathsOfFilesOlderThanGivenDate = _fileProvider.GetPathsOfFilesOlderThanGivenDate(absolutePathToFileSystem, true, dateNow, "*");

            if (!pathsOfFilesOlderThanGivenDate.Any())
            {
                komunikaty.Add(new Komunikat($"Brak plików do usunięcia", KomunikatRodzaj.Informacja));
                return komunikaty;
            }

            // Receives the candidate paths together with both the relative folder name and its
            // absolute path.
            _fileProvider.RemovePhysicalFiles(pathsOfFilesOlderThanGivenDate, NazwaKataloguZKtoregoUsunacPliki, absolutePathToFileSystem);

            // The reported count is the length of the candidate list, not a figure returned by the
            // removal call.
            komunikaty.Add(new Komunikat($"Usunięto:{pathsOfFilesOlderThanGivenDate.Length} plików z katalogu:{absolutePathToFileSystem}", KomunikatRodzaj.Powodzenie));

            return komunikaty;
        }


    }
}
