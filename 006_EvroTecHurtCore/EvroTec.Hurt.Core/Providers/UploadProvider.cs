using System;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Pliki przesyłane przez klientów (np. do pól koszyka): zapis w katalogu wdrożenia
    /// /Upload/{typ uploadu}/{podkatalog} i wiersz w tabeli Plik (Path - ten katalog).
    /// </summary>
    public class UploadProvider : IUploadProvider
    {
        private readonly IDaneDostep daneDostep;

        private readonly IFileProvider fileProvider;

        public UploadProvider(IDaneDostep daneDostep, IFileProvider fileProvider)
        {
            this.daneDostep = daneDostep;
            this.fileProvider = fileProvider;
        }

        public string UploadUrlBasePath => "Upload";

        /// <summary> Plik do zapisu (nazwa z rozszerzeniem pliku klienta); pusty plik i plik o rozszerzeniu spoza AllowedFiles typu uploadu nie są przyjmowane. </summary>
        public FileToUploadDto ReturnValidFileToUpload(TypUploadu uploadType, Stream inputStream, int contentLength, string fileName)
        {
            if (inputStream == null || contentLength <= 0)
            {
                throw new ArgumentException($"Plik {fileName} jest pusty.");
            }
            if (!GetAllowedFilesAttribute(uploadType).Extensions.Contains(Path.GetExtension(fileName), StringComparer.OrdinalIgnoreCase))
            {
                throw new ArgumentException($"Nie można przesłać pliku {fileName}: niedozwolony typ pliku.");
            }
            return new FileToUploadDto(uploadType, inputStream, contentLength, Path.GetExtension(fileName));
        }

        /// <summary> Zapisuje plik na dysku i w tabeli Plik; zwraca Id pliku. </summary>
        public int UploadFile(FileToUploadDto file)
        {
            string katalog = $"/{UploadUrlBasePath}/{file.UploadType}/{file.SubDirectory}".TrimEnd('/');
            string sciezka = fileProvider.GetAbsolutePathOnServer(katalog, file.FileName);
            Directory.CreateDirectory(Path.GetDirectoryName(sciezka));
            using (var plik = File.Create(sciezka))
            {
                file.InputStream.CopyTo(plik);
            }
            return daneDostep.PobierzWgSqlSkalar<int>(
                @"INSERT INTO Plik (Path, FileName, Extension, Size, UploadDate, FileType) VALUES (@katalog, @FileName, @Extension, @Size, @data, @typ);
                  SELECT last_insert_rowid()",
                new { katalog, file.FileName, file.Extension, file.Size, data = DateTime.Now, typ = file.FileType?.ToString() });
        }

        public AllowedFilesAttribute GetAllowedFilesAttribute(TypUploadu uploadType) => uploadType.GetAttribute<AllowedFilesAttribute>();
    }
}
