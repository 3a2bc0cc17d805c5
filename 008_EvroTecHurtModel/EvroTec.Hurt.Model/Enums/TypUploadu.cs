/*
 * Three upload kinds with implicit values 0, 1 and 2.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypUploadu
    {
        UPLOAD_Z_KOSZYKA,
        UPLOAD_Z_KOSZYKA_DO_ZAMOWIENIA,
        TemplateFromCart
    }
}
