using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.File;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Pliki na dysku w katalogu wdrożenia (ścieżki względne liczone są od niego).
    /// Pozostałe metody kontraktu (obrazki, pliki w bazie) nie są wołane przez żadne zadanie tego wydania.
    /// </summary>
    public class FileProvider : IFileProvider
    {
        private readonly string katalogWdrozenia;

        private readonly IDaneDostep daneDostep;

        public FileProvider(string katalogWdrozenia, IDaneDostep daneDostep)
        {
            this.katalogWdrozenia = Path.GetFullPath(katalogWdrozenia);
            this.daneDostep = daneDostep;
        }

        /// <summary> Plik zapisany w bazie (tabela Plik); null, gdy go nie ma. </summary>
        public FileDto GetSingle(int id)
        {
            return daneDostep.PobierzWgSql<FileDto>("SELECT * FROM Plik WHERE Id = @id", new { id }).FirstOrDefault();
        }

        /// <summary> Pliki z bazy leżące w podanych katalogach (Plik.Path). </summary>
        public FileDto[] GetFilesByPaths(params string[] paths)
        {
            return daneDostep.PobierzWgSql<FileDto>("SELECT * FROM Plik").Where(x => paths.Contains(x.Path)).ToArray();
        }

        public string GetAbsolutePathOnServer(string filePath, string fileName = "")
        {
            string wzgledna = (filePath ?? "").TrimStart('~').Replace('\\', '/').Trim('/');
            return Path.GetFullPath(Path.Combine(katalogWdrozenia, wzgledna.Replace('/', Path.DirectorySeparatorChar), fileName ?? ""));
        }

        /// <summary>
        /// Pliki zmienione ostatnio przed podaną datą; rozszerzenie "*" (albo brak rozszerzeń) oznacza wszystkie pliki.
        /// </summary>
        public string[] GetPathsOfFilesOlderThanGivenDate(string absoulutePath, bool recursiveSearch, DateTime dateTime, params string[] fileExtensions)
        {
            var rozszerzenia = (fileExtensions ?? new string[0]).Select(x => x.Trim().TrimStart('*').TrimStart('.').ToLowerInvariant()).ToList();
            bool wszystkie = rozszerzenia.Count == 0 || rozszerzenia.Contains("");
            return Directory.GetFiles(absoulutePath, "*", recursiveSearch ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                .Where(x => File.GetLastWriteTime(x) < dateTime)
                .Where(x => wszystkie || rozszerzenia.Contains(Path.GetExtension(x).TrimStart('.').ToLowerInvariant()))
                .ToArray();
        }

        /// <summary>
        /// Usuwa pliki, a potem katalogi, które przez to zostały puste (idąc w górę od katalogu pliku).
        /// Pliki muszą leżeć w katalogu parentDirectoryName (ścieżka względem wdrożenia); ani on, ani katalogi
        /// z emptyDirectoriesToIgnore nie są usuwane.
        /// </summary>
        public void RemovePhysicalFiles(string[] absolutePaths, string parentDirectoryName = null, params string[] emptyDirectoriesToIgnore)
        {
            string katalogNadrzedny = parentDirectoryName == null ? null : GetAbsolutePathOnServer(parentDirectoryName);
            var pominiete = new HashSet<string>((emptyDirectoriesToIgnore ?? new string[0]).Select(Normalizuj), StringComparer.Ordinal);
            if (katalogNadrzedny != null)
            {
                pominiete.Add(Normalizuj(katalogNadrzedny));
            }

            var katalogi = new HashSet<string>(StringComparer.Ordinal);
            foreach (string sciezka in absolutePaths)
            {
                string pelna = Path.GetFullPath(sciezka);
                if (katalogNadrzedny != null && !pelna.StartsWith(Normalizuj(katalogNadrzedny) + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                {
                    throw new InvalidOperationException($"Plik {pelna} nie leży w katalogu {katalogNadrzedny}.");
                }
                if (File.Exists(pelna))
                {
                    File.Delete(pelna);
                }
                katalogi.Add(Path.GetDirectoryName(pelna));
            }

            foreach (string katalog in katalogi.OrderByDescending(x => x.Length))
            {
                var biezacy = new DirectoryInfo(katalog);
                while (biezacy != null && biezacy.Exists && !pominiete.Contains(Normalizuj(biezacy.FullName))
                       && !biezacy.EnumerateFileSystemInfos().Any())
                {
                    biezacy.Delete();
                    biezacy = biezacy.Parent;
                }
            }
        }

        private static string Normalizuj(string sciezka)
        {
            return Path.GetFullPath(sciezka).TrimEnd(Path.DirectorySeparatorChar);
        }

        #region Niewołane przez zadania tego wydania

        Obrazek IFileProvider.GetSingle2(int id) => throw new NotSupportedException();
        string IFileProvider.GetPictureLink(int pictureId, string versionNumber, bool loadInLowerQuality, bool mobileDevice) => throw new NotSupportedException();
        int IFileProvider.AddUploadedFile(FileToUploadDto fileDto) => throw new NotSupportedException();
        void IFileProvider.RemoveFileFromDisk(int fileId) => throw new NotSupportedException();
        int IFileProvider.AddFile(FileDto fileDto, bool fromSync) => throw new NotSupportedException();
        FileDto IFileProvider.GetDefaultMissingImageFileDto() => throw new NotSupportedException();
        string IFileProvider.ResizeImage(byte[] fileByteArray, string extension, int desiredLengthOfLongerImageEdge, int desiredLengthOfShortedImageEdge) => throw new NotSupportedException();
        Stream IFileProvider.HandlePictureToUpload(Stream inputStream, string extension) => throw new NotSupportedException();
        void IFileProvider.RemoveNonExistingFiles() => throw new NotSupportedException();
        List<FileDto> IFileProvider.GetAllCreatedAutomatically(bool orderById) => throw new NotSupportedException();
        Dictionary<string, int> IFileProvider.GetFilesFromDirectory(string resourceCatalog) => throw new NotSupportedException();
        FileDto IFileProvider.AddPhysicalFile(FileDto file, bool fromSync, bool addToDb) => throw new NotSupportedException();
        void IFileProvider.RemoveFiles(IRepoWrapper repo, params int[] ids) => throw new NotSupportedException();
        void IFileProvider.RemoveFilesAbsentInDb() => throw new NotSupportedException();
        bool IFileProvider.FileIsAPicture(string extension) => throw new NotSupportedException();
        FileDto IFileProvider.DownloadFileFromLink(string link, string fileName, int elementNumber, string extension, bool saveFileOnDisc) => throw new NotSupportedException();
        bool IFileProvider.RemoveRegistrationFiles(IEnumerable<int> ids) => throw new NotSupportedException();
        int IFileProvider.MoveFile(FileDto file, string newDirectory, string newSubDirectory) => throw new NotSupportedException();
        FileDto[] IFileProvider.GetFilesByPathAndName(params string[] paths) => throw new NotSupportedException();
        void IFileProvider.ThrowIfPathIsNotSafe(string absolutePathOnServer, string parentCatalog) => throw new NotSupportedException();
        bool IFileProvider.DoesFileExistsOnDisk(FileDto file) => throw new NotSupportedException();
        long IFileProvider.GetMaxAllowedContentLengthApi() => throw new NotSupportedException();
        (double Width, double Height, bool Horizontal) IFileProvider.GetPDFFileContentSize(int fileId) => throw new NotSupportedException();

        #endregion
    }
}
