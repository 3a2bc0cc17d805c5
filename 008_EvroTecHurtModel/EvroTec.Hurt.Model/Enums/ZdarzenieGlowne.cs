/*
 * Four main event kinds, implicitly numbered 0 to 3 in order.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum ZdarzenieGlowne
    {
        LogowanieDoSystemu_Udane,
        OtwarcieKartyProduktu,
        WyszukiwanieProduktu,
        PobieranieDokumentu
    }
}
