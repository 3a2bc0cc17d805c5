/*
 * Basket statuses; Draft is 0, so it is the default value.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum StatusKoszyka
    {
        Draft,
        ZaakceptowaneZamowienie,
        Odrzucony
    }
}
