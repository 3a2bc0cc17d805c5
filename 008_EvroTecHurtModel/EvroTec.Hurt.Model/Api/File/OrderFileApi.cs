/*
 * Carries one uploaded order file: its relative path, size as an int, URL and upload time.
 */
using System;

namespace EvroTec.Hurt.Model.Api.File
{
    public class OrderFileApi
    {
        public string RelativePath { get; set; }

        public int Size { get; set; }

        public string Url { get; set; }

        public DateTime UploadDate { get; set; }
    }
}
