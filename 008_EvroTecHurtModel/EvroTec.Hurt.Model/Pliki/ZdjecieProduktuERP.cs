/*
 * Product photo whose name is built from the product id, the main flag and the id. The constructor
 * sets "_" as the separator and ".jpg" as the extension.
 */
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Model.Pliki
{
    public class ZdjecieProduktuERP : PlikProduktuERPBase
    {
        public bool GlowneZdjecie { get; set; }

        public string Separator { get; private set; }

        public ZdjecieProduktuERP()
        {
            Separator = "_";
            Rozszerzenie = ".jpg";
        }

        public override string Nazwa
        {
            get
            {
                // Here the main photo is marked 0 and others 1, the reverse of the Akeneo photos;
                // ProduktId 5, a main photo and Id 12 give 5_0_12.jpg.
                return $"{ProduktId}{Separator}{(GlowneZdjecie ? "0" : "1")}{Separator}{Id}{Rozszerzenie}".ZamienPolskieZnaki();
            }
        }
    }
}
