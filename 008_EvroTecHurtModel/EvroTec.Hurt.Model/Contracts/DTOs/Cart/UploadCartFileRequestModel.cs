/*
 * Bundles an uploaded file stream with its length, its name and the target cart and cart field
 * ids. ContentLength is an int passed in by the caller rather than read from the stream, so it can
 * differ from the stream's real length.
 */
using System.IO;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Cart
{
    public class UploadCartFileRequestModel
    {
        public UploadCartFileRequestModel(Stream inputStream, int contentLength, string fileName, long cartId, long cartFieldId)
        {
            InputStream = inputStream;
            ContentLength = contentLength;
            FileName = fileName;
            CartId = cartId;
            CartFieldId = cartFieldId;
        }

        public Stream InputStream { get; set; }
        public int ContentLength { get; set; }
        public string FileName { get; set; }
        public long CartId { get; set; }
        public long CartFieldId { get; set; }
    }
}
