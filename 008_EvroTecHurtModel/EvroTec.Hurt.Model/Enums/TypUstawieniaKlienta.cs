/*
 * Three client setting kinds, implicitly numbered 0 to 2.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypUstawieniaKlienta
    {
        WalutaWybrana,
        PokazujCenyBrutto,
        TypWczytywaniaZliczarkiDoKoszyka
    }
}
