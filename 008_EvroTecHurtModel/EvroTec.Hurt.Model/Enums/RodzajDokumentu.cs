/*
 * Document kinds, numbered Zamowienie 0, Faktura 1 and Oferta 2.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum RodzajDokumentu
    {
        Zamowienie,
        Faktura,
        Oferta
    }
}
