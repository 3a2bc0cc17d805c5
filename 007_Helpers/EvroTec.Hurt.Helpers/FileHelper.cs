using EvroTec.Hurt.Model.Enums;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace EvroTec.Hurt.Helpers
{
    public class FileHelper
    {
        /// <summary>
        /// The single instance is created on first access, and only once even if several threads
        /// access it concurrently.
        /// </summary>
        private static readonly Lazy<FileHelper> Lazy = new Lazy<FileHelper>(() => new FileHelper());

        private FileHelper()
        {
        }

        public static FileHelper PobierzInstancje
        {
            get { return Lazy.Value; }
        }

        public byte[] PobierzZawartoscPliku(string sciezka, out string mimeType, out string nazwaPliku)
        {
            var fileInfo = new FileInfo(sciezka);
            // FileInfo.Extension includes the leading dot, for example ".pdf", and is empty when
            // the name has no extension.
            mimeType = Tools.PobierzInstancje.GetMimeType(fileInfo.Extension);
            nazwaPliku = fileInfo.Name;
            // The whole file is loaded into memory.
            return File.ReadAllBytes(sciezka);
        }

        public static string FileToBase64(string filename)
        {
            //Sprawdzamy czy plik w ogóle istnieje
            if (!File.Exists(filename))
            {
                throw new Exception($"Brak pliku do odczytania: {filename}.");
            }
            //Tworzenie bufora do którego zostanie wczytany plik
            byte[] buffer = File.ReadAllBytes(filename);
            // A zero-length file is rejected, so callers never get an empty Base64 string.
            if (buffer == null || buffer.Length == 0)
            {
                throw new Exception($"Plik: {filename} jest pusty - takie pliki nie mogą zostać załadowane.");
            }

            //Konwersja bufora na base64
            string base64String = Convert.ToBase64String(buffer);

            return base64String;
        }

        /// <summary>
        /// Invalid Base64 throws FormatException before any directory or file is created.
        /// </summary>
        public static void Base64ToFile(string base64String, string filename)
        {
            //Konwersja base64 na byte[]
            byte[] buffer = Convert.FromBase64String(base64String);

            //Upewnienie się że istnieje katalog w którym nastąpi utworzenie pliku
            Directory.CreateDirectory(Path.GetDirectoryName(filename));

            //Zapisywanie pliku
            var fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
            // The stream was opened with FileMode.Create, so an existing file is overwritten, not
            // appended to.
            fileStream.Write(buffer, 0, buffer.Length);
            fileStream.Close();

            //Natychmiastowe zwolnienie zasobów dla tej tablicy
            buffer = null;
            fileStream.Dispose();
        }

        /// <summary>
        /// These are matched case-insensitively against the whole extension, so the caller must
        /// pass "EPP" or "epp" without a dot. ".epp" does not match.
        /// </summary>
        private static readonly string[] _documentTypesToExportWithUtfWithoutBOM = { "EPP" };

        public static Encoding GetEncodingForFile(KodowaniePlikow encoding, string fileExtension = null)
        {
            // Domyśle kodowanie dla dokumentów eksportowanych z hurtowni do jednej z obsługiwanych (OneBit, Soneti) to UTF_BOM
            // Wyjątek to EPP - do tego typu plików musimy zapisywać z kodowaniem UTF_NO_BOM, inaczej system finalizuje dokument z błędem
            // Systemy nie identyfikują znaków BOM jako początku pliku
            // Plik powienien zaczynać się od tagu <?xml version="1.0"?>
            if (encoding == KodowaniePlikow.UTF_BOM
                && !string.IsNullOrWhiteSpace(fileExtension)
                && _documentTypesToExportWithUtfWithoutBOM.Any(x => x.Equals(fileExtension, StringComparison.InvariantCultureIgnoreCase)))
            {
                // Only a UTF_BOM request is switched; EPP with ANSI stays ANSI.
                encoding = KodowaniePlikow.UTF_No_BOM;
            }

            Encoding cs = null;

            switch (encoding)
            {
                case KodowaniePlikow.UTF_BOM:
                    cs = Encoding.UTF8;
                    break;
                case KodowaniePlikow.UTF_No_BOM:
                    cs = new UTF8Encoding(false);
                    break;
                case KodowaniePlikow.ANSI:
                    cs = Encoding.GetEncoding("Windows-1250");
                    break;
            }

            // For any enum value not listed above this returns null.
            return cs;
        }
    }
}
