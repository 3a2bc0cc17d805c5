/*
 * Mirrors a FileApi for synchronization and converts back with AsFileApi. It adds the ERP-side
 * values LocalPath, LocalName and Synchronized, which are not part of FileApi. Hash gives a key
 * made from the file name, upload time and size, built on first read and cached.
 */
using System;
using System.IO;
using EvroTec.Hurt.Api.SdkModel.File;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Sync.File
{
    public class FileSyncDto
    {
        /// <summary>
        /// Cache behind Hash. It is null until the first read; after that the stored value is
        /// returned even if FileName, UploadDate or Size change.
        /// </summary>
        private string _fileHash = null;

        public FileSyncDto() { }
        
        /// <summary>
        /// Copies every FileApi field. A positive Id marks the file as already synchronized, so Id
        /// 0 gives Synchronized false. LocalPath and LocalName stay null, and a null fileApi throws
        /// NullReferenceException.
        /// </summary>
        public FileSyncDto(FileApi fileApi)
        {
            Id = fileApi.Id;
            FriendlyName = fileApi.FriendlyName;
            Path = fileApi.Path;
            OriginalExtension = fileApi.OriginalExtension;
            Size = fileApi.Size;
            UploadDate = fileApi.UploadDate;
            FileType = fileApi.FileType;
            FileDataBase64 = fileApi.FileDataBase64;
            ButtonHtml = fileApi.ButtonHtml;
            LinkOpenWay = fileApi.LinkOpenWay;
            Css = fileApi.Css;
            WindowHeight = fileApi.WindowHeight;
            WindowWidth = fileApi.WindowWidth;
            Synchronized = fileApi.Id > 0;
            FileName = fileApi.FileName;
        }

        /// <summary>
        /// Reverse copy. Synchronized, LocalPath, LocalName and the cached hash have no FileApi
        /// counterpart and are dropped.
        /// </summary>
        public FileApi AsFileApi()
        {
            FileApi result = new FileApi
            {
                Id = this.Id,
                FileName = this.FileName,
                Path = this.Path,
                OriginalExtension = this.OriginalExtension,
                Size = this.Size,
                UploadDate = this.UploadDate,
                FileType = this.FileType,
                FileDataBase64 = this.FileDataBase64,
                FriendlyName = this.FriendlyName,
                ButtonHtml = this.ButtonHtml,
                LinkOpenWay = this.LinkOpenWay,
                Css = this.Css,
                WindowHeight = this.WindowHeight,
                WindowWidth = this.WindowWidth,                
            };

            return result;
        }

        public int Id { get; set; }

        public string FileName { get; set; }

        public string Path { get; set; }

        public string OriginalExtension { get; set; }

        public int Size { get; set; }

        public DateTime UploadDate { get; set; }

        public FileType? FileType { get; set; }

        public string FileDataBase64 { get; set; }

        [Obsolete]
        public string FriendlyName { get; set; }

        [Obsolete]
        public string ButtonHtml { get; set; }

        [Obsolete]
        public LinkOpenWay LinkOpenWay { get; set; }

        [Obsolete]
        public string Css { get; set; }

        [Obsolete]
        public int? WindowHeight { get; set; }

        [Obsolete]
        public int? WindowWidth { get; set; }

        public string LocalPath { get; set; }

        /// <summary>
        /// Nazwa, pod jaką plik istnieje w bazie ERP
        /// </summary>
        public string LocalName { get; set; }

        /// <summary>
        /// Czy plik zostal zapisany po stronie ERP
        /// </summary>
        public bool Synchronized { get; set; }

        public string Hash
        {
            get
            {
                if (string.IsNullOrEmpty(_fileHash))
                {
                    // Joins the file name without its extension, UploadDate in the current
                    // culture's long time pattern (time of day only, no date) and Size. For
                    // example, FileName "logo.png" with Size 2048 gives "logo_<time>_2048". A null
                    // FileName contributes an empty first part.
                    _fileHash = string.Format("{0}_{1}_{2}", System.IO.Path.GetFileNameWithoutExtension(FileName), UploadDate.ToLongTimeString(), Size);
                }

                return _fileHash;
            }
        }
    }
}
