/*
 * Groups a document's attachments with its custom waybill file and a flag saying whether a custom
 * waybill may be added.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.File;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentFilesPageModel
    {
        public FileDto[] Attachments { get; set; }
        public FileDto CustomWaybill { get; set; }
        public bool CanAddCustomWaybill { get; set; }
    }
}
