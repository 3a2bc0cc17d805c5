/*
 * Zip export result: the file bytes, a file name and a fixed "application/zip" content type.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentsZipExportModel
    {
        public byte[] Content { get; set; }
        public string ContentType => "application/zip";
        public string Name { get; set; }
    }
}
