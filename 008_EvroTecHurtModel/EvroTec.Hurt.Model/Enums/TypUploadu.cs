/*
 * Upload kinds read by UploadProvider, each listing through AllowedFiles the extensions it
 * accepts; cart uploads to an order take only PDF and images.
 */
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model.Enums
{
    public enum TypUploadu
    {
        [AllowedFiles(".pdf", ".jpg", ".jpeg", ".png", ".gif", ".txt", ".csv", ".doc", ".docx", ".xls", ".xlsx", ".odt", ".ods")]
        UPLOAD_Z_KOSZYKA,
        [AllowedFiles(".pdf", ".jpg", ".jpeg", ".png")]
        UPLOAD_Z_KOSZYKA_DO_ZAMOWIENIA,
        [AllowedFiles(".pdf", ".jpg", ".jpeg", ".png", ".gif", ".txt", ".csv", ".doc", ".docx", ".xls", ".xlsx", ".odt", ".ods")]
        TemplateFromCart
    }
}
