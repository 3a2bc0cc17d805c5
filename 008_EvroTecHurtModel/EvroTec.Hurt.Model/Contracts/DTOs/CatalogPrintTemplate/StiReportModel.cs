/*
 * Bundles a report output stream with the file name and content type it is sent under. The stream
 * reference is stored as given, not copied.
 */
using System.IO;

namespace EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate
{
    public class StiReportModel
    {
        public StiReportModel(Stream content, string fileName, string contentType)
        {
            Content = content;
            FileName = fileName;
            ContentType = contentType;
        }
        public Stream Content { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
    }
}
