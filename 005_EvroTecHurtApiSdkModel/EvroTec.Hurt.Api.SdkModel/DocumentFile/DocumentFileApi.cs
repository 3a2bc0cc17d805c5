/*
 * Holds one document's file: the document and client ids, creation date, print template name,
 * correction flag, document name, an optional FileGuid, the extension, and the content as a string
 * in FileDataBase64.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.DocumentFile
{
    public class DocumentFileApi
    {
        public long DocumentId { get; set; }

        public DateTime CreateDate { get; set; }

        public string PrintTemplateName { get; set; }

        /// <summary>
        ///  True gdy jest fakturą korygującą
        /// </summary>
        public bool IsACorrectiveDocument { get; set; }

        public long DocumentClientId { get; set; }

        public string DocumentName { get; set; }

        public Guid? FileGuid { get; set; }

        public string Extension { get; set; }

        public string FileDataBase64 { get; set; }
    }
}
