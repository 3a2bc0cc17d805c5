/*
 * Describes a file waiting to be uploaded: its upload type, stream, size, extension and target
 * directory. The constructor stores its arguments and names the file with a new GUID followed by
 * the extension.
 */
using System.IO;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.File
{
    public class FileToUploadDto
    {
        public FileToUploadDto(TypUploadu uploadType, Stream inputStream, int size, string extension)
        {
            UploadType = uploadType;
            // The stream is only stored; it is not read or disposed here.
            InputStream = inputStream;
            Size = size;
            Extension = extension;
            // The extension is appended as given, so it needs its dot. For example, ".pdf" gives
            // "<guid>.pdf", but "pdf" gives "<guid>pdf".
            FileName = string.Format("{0}{1}", System.Guid.NewGuid(), extension);
        }

        public TypUploadu UploadType { get; set; }

        public Stream InputStream { get; set; }

        public int Size { get; set; }

        public string Extension { get; set; }

        public string FileName { get; set; }

        public string RelativeDirectoryPath { get; set; }

        public string SubDirectory { get; set; }

        public RodzajPliku? FileType { get; set; }
    }
}
