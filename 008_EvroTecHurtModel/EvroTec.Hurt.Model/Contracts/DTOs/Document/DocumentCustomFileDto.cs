/*
 * Pairs raw file bytes with the file name they should carry; both are set in the constructor and
 * can be replaced afterwards.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentCustomFileDto
    {
        public DocumentCustomFileDto(byte[] fileBytes, string fileName)
        {
            FileBytes = fileBytes;
            FileName = fileName;
        }

        public byte[] FileBytes { get; set; }
        public string FileName { get; set; }
    }
}
