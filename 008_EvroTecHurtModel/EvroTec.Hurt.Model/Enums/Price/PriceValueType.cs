/*
 * Marks a price value as net (0, default) or gross (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Price
{
    public enum PriceValueType
    {
        [FriendlyName("Netto")]
        Netto = 0,
        [FriendlyName("Brutto")]
        Gross = 1
    }
}
