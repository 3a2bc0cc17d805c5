using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Sources for point calculation, with Polish FriendlyName labels; InvoiceNotPaid sits at 25,
    /// between 20 and 30, and zero is unnamed.
    /// </summary>
    public enum CalculatePointsFromType
    {
        [FriendlyName("Zamówienie")] Order = 10,
        [FriendlyName("Faktury zapłacone")] InvoicePaid = 20,
        [FriendlyName("Faktury niezapłacone")] InvoiceNotPaid = 25,
        [FriendlyName("Tylko zamówienia B2B")] OnlyB2bOrders = 30
    }
}
