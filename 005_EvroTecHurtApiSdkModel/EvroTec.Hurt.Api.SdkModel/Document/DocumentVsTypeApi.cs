/*
 * Pairs a document id with its RodzajDokumentuApi value and holds no logic.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Document
{
    public class DocumentVsTypeApi
    {
        public long DocumentId { get; set; }

        public RodzajDokumentuApi DocumentType { get; set; }
    }
}
