/*
 * Photo whose file name adds a two-digit order number and an optional Ean after the product id and
 * main flag, followed by the optional scope, the photo id and the extension.
 */
using EvroTec.Hurt.Model.Extensions;
using System;

namespace EvroTec.Hurt.Model.Pliki
{
    public class AkeneoFentetecProductPhoto : AkeneoProductPhoto
    {
        public int OrderNo { get; set; }

        public string Ean { get; set; }

        public override string Nazwa
        {
            get
            {
                // With ProduktId 5, not main, OrderNo 3, Ean 590123, scope off and Id 12, the
                // string passed to ZamienPolskieZnaki is 5_0_03_590123_12.jpg.
                return $"{ProduktId}{Separator}{Convert.ToInt16(GlowneZdjecie)}{Separator}{OrderNo:D2}{(string.IsNullOrWhiteSpace(Ean) ? "" : Separator + Ean)}{(AddScopeToFileName ? string.IsNullOrWhiteSpace(Scope) ? "" : Separator + Scope : "")}{Separator}{Id}{Rozszerzenie}".ZamienPolskieZnaki();
            }
        }

        public AkeneoFentetecProductPhoto(bool addScopeToFileName) : base(addScopeToFileName)
        {
        }
    }
}
