/*
 * Three product display kinds, implicitly numbered 0 to 2.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypProduktuDoWiswietlania
    {
        ProduktPodstawowy,
        Zamiennik,
        WoryginalnyIjegoZamiennik
    }
}
