/*
 * Six order position kinds, implicitly numbered 0 to 5.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypPozycjiZamowienia
    {
        PozycjaStandardowa,
        Produkt,
        Kupon,
        Punkty,
        Wartosc,
        Transport
    }
}
