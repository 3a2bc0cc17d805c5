/*
 * Product photo with a download URL and scope. The constructor fixes whether the scope is added to
 * the file name, and subclasses build their own names.
 */
using EvroTec.Hurt.Model.Extensions;
using System;

namespace EvroTec.Hurt.Model.Pliki
{
    public class AkeneoProductPhoto : ZdjecieProduktuERP
    {
        protected readonly bool AddScopeToFileName;

        public string DownloadUrl { get; set; }

        public string Scope { get; set; }

        public override string Nazwa
        {
            get
            {
                // Id and the main flag are written with no separator between them, so ProduktId 5,
                // Id 12, a main photo and scope off give 5_121.jpg.
                return $"{ProduktId}{Separator}{Id}{Convert.ToInt16(GlowneZdjecie)}{(AddScopeToFileName ? string.IsNullOrWhiteSpace(Scope) ? "" : Separator + Scope : "")}{Rozszerzenie}".ZamienPolskieZnaki();
            }
        }

        public AkeneoProductPhoto(bool addScopeToFileName)
        {
            AddScopeToFileName = addScopeToFileName;
        }
    }
}
