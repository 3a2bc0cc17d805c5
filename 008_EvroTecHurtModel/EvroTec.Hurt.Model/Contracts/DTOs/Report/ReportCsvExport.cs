/*
 * Pairs file content bytes with a file name; the constructor sets both and checks neither for
 * null.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Report
{
    public class ReportCsvExport
    {
        public ReportCsvExport(byte[] fileContent, string fileName)
        {
            FileContent = fileContent;
            FileName = fileName;
        }

        public byte[] FileContent { get; set; }
        public string FileName { get; set; }
    }
}
