/*
 * Describes a stored file by its directory Path and FileName, with its type, size, upload date and
 * link-opening settings. GetRelativePath builds a web path that uses forward slashes. ToString
 * joins the path parts with the platform's separator. Clone copies only the storage fields.
 */
using System;
using System.IO;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.File
{
    public class FileDto
    {
        public int Id { get; set; }

        public string Path { get; set; }

        public string FileName { get; set; }

        public string FriendlyName { get; set; }

        public string Extension { get; set; }

        public int Size { get; set; }

        public DateTime UploadDate { get; set; }

        public RodzajPliku? FileType { get; set; }

        public string FileDataBase64 { get; set; }

        public bool Synchronized { get; set; }

        public string ButtonHtml { get; set; }

        public SposobOtwierania? LinkOpenWay { get; set; }

        public string Css { get; set; }

        public int? WindowHeight { get; set; }

        public int? WindowWidth { get; set; }

        public string GetRelativePath(bool prependSlashToPath = true)
        {
            // Adds a leading slash only when asked to and only if Path lacks one. It then trims
            // trailing slashes from Path and turns each backslash into a slash. Example: Path
            // "uploads\img/" and FileName "a.png" give "/uploads/img/a.png". A null Path throws in
            // both branches.
            return ((prependSlashToPath && !Path.StartsWith("/") ? "/" : "") + Path.TrimEnd('/') + "/" + FileName).Replace("\\", "/");
        }

        public override string ToString()
        {
            // Path.Combine uses the platform separator, unlike GetRelativePath. If FileName is
            // rooted, the result is FileName alone.
            return System.IO.Path.Combine(Path, FileName) ?? "";
        }

        /// <summary>
        /// FriendlyName, FileDataBase64, Synchronized, ButtonHtml, LinkOpenWay, Css, WindowHeight
        /// and WindowWidth are not copied and keep their defaults in the clone.
        /// </summary>
        public FileDto Clone()
        {
            return new FileDto
            {
                Id = Id,
                Path = Path,
                FileName = FileName,
                Extension = Extension,
                Size = Size,
                UploadDate = UploadDate,
                FileType = FileType,
            };
        }
    }
}
