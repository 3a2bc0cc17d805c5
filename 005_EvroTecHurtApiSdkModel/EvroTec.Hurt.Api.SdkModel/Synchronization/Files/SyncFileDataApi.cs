/*
 * Describes a synchronized file by name, modification date, URL and hash. Neither constructor sets
 * Status, so it stays null until assigned.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Synchronization.Files
{
    public class SyncFileDataApi
    {
        public SyncFileDataApi()
        {
        }

        public SyncFileDataApi(string name, DateTime date, string url, string hash)
        {
            Name = name;
            ModificationDate = date;
            FileUrl = url;
            Hash = hash;
        }

        public string Name { get; set; }

        public DateTime ModificationDate { get; set; }

        public string FileUrl { get; set; }

        public string Status { get; set; }

        public string Hash { get; set; }
    }
}
