using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Rodzaje dokumentów, którym naliczane są punkty (starsze nazwy wartości CalculatePointsFromType, te same liczby).
    /// </summary>
    public enum OdCzegoLiczycPunkty
    {
        [FriendlyName("Zamówienie")] Zamowienie = 10,
        [FriendlyName("Faktury zapłacone")] FakturyZaplacone = 20,
        [FriendlyName("Faktury niezapłacone")] FakturyNiezaplacone = 25,
        [FriendlyName("Tylko zamówienia B2B")] TylkoZamowieniaB2B = 30
    }
}
