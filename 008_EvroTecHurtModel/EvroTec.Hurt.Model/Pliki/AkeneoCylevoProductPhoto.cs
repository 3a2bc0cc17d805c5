/*
 * Photo whose file name joins the product id, the main flag as 1 or 0, a three-digit order number,
 * an optional scope, the photo id and the extension, with the separator between them.
 */
using EvroTec.Hurt.Model.Extensions;
using System;

namespace EvroTec.Hurt.Model.Pliki
{
    public class AkeneoCylevoProductPhoto : AkeneoProductPhoto
    {
        public int OrderNo { get; set; }

        public override string Nazwa
        {
            get
            {
                // With ProduktId 5, a main photo, OrderNo 7, scope off and Id 12, the string
                // passed to ZamienPolskieZnaki is 5_1_007_12.jpg.
                return $"{ProduktId}{Separator}{Convert.ToInt16(GlowneZdjecie)}{Separator}{OrderNo:D3}{(AddScopeToFileName ? string.IsNullOrWhiteSpace(Scope) ? "" : Separator + Scope : "")}{Separator}{Id}{Rozszerzenie}".ZamienPolskieZnaki();
            }
        }

        public AkeneoCylevoProductPhoto(bool addScopeToFileName) : base(addScopeToFileName)
        {

        }
    }
}
