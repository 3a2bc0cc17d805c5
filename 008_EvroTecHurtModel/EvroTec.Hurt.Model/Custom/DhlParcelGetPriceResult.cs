/*
 * Reports the outcome of a parcel price quote through three factories. Success sets Ok to true and
 * fills the amounts, package count and piece weight; Error and NoQuote set Ok to false and store
 * their text in ErrorMessage. The setters are private, so values can only come from these
 * factories.
 */
namespace EvroTec.Hurt.Model.Custom
{
    public class DhlParcelGetPriceResult
    {
        public bool Ok { get; private set; }
        public string ErrorMessage { get; private set; }

        // Pełne dane z wyceny
        public decimal FinalNet { get; private set; }
        public decimal BaseNet { get; private set; }
        public decimal FuelPct { get; private set; }
        public int Packages { get; private set; }
        public int PieceWeightKg { get; private set; }

        public static DhlParcelGetPriceResult Success(decimal finalNet, decimal baseNet, decimal fuelPct, int packages, int pieceWeight)
            => new DhlParcelGetPriceResult
            {
                Ok = true,
                FinalNet = finalNet,
                BaseNet = baseNet,
                FuelPct = fuelPct,
                Packages = packages,
                PieceWeightKg = pieceWeight
            };

        public static DhlParcelGetPriceResult Error(string message)
            => new DhlParcelGetPriceResult
            {
                Ok = false,
                ErrorMessage = message
            };

        /// <summary>
        /// Builds the same result as Error, so callers can tell the two apart only by the text they
        /// pass.
        /// </summary>
        public static DhlParcelGetPriceResult NoQuote(string reason)
            => new DhlParcelGetPriceResult { Ok = false, ErrorMessage = reason };
    }
}
