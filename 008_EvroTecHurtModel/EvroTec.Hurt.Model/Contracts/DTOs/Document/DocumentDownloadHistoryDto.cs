/*
 * Carries one download record for a document: the document, the format name, the client, the IP
 * address and the download time, plus an optional lightweight client object.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentDownloadHistoryDto
    {
        public Int32 Id { get; set; }

        public long DocumentId { get; set; }

        public string FormatName { get; set; }

        public long ClientId { get; set; }

        public string IpAddress { get; set; }

        public DateTime DownloadDate { get; set; }

        public ClientLightDto Client { get; set; }
    }
}
