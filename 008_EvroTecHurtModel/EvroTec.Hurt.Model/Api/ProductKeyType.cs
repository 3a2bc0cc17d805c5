/*
 * Implicit numbering starts at zero, so default(ApiProductKeyType) is Id.
 */
namespace EvroTec.Hurt.Model.Api
{
    public enum ApiProductKeyType
    {
        Id,
        Sku,
        Ean,
        Barcode,
        Kod
    }
}
