/*
 * Describes a stored file: its name, path, original extension, size, upload date, optional type
 * and content as Base64 text. Members marked Obsolete still work, but every use of them produces a
 * warning.
 */
using System;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.File
{
    public class FileApi
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public string Path { get; set; }
        public string OriginalExtension { get; set; }
        /// <summary>
        /// As an int, Size can hold at most 2,147,483,647.
        /// </summary>
        public int Size { get; set; }
        public DateTime UploadDate { get; set; }
        public FileType? FileType { get; set; }
        public string FileDataBase64 { get; set; }

        [Obsolete] public string FriendlyName { get; set; }

        [Obsolete] public string ButtonHtml { get; set; }
        [Obsolete] public LinkOpenWay LinkOpenWay { get; set; }
        [Obsolete] public string Css { get; set; }
        [Obsolete] public int? WindowHeight { get; set; }
        [Obsolete] public int? WindowWidth { get; set; }
    }
}
