/*
 * Catalog save formats, with Pdf as 0 and MRT as 1.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum KatalogFormatZapisu
    {
        Pdf,
        MRT
    }
}
