/*
 * Declares a single DHL price lookup that takes account credentials, product code, package type
 * and dimensions, weight and volume limits, cart totals and both addresses, and returns a
 * DhlParcelGetPriceResult.
 */
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.Enums.AkcjeKoszyka;

namespace EvroTec.Hurt.Model.Custom
{
    public interface IDhlParcelPriceService
    {
        /// <summary>
        /// codOrderTotalGrossPLN is nullable, so callers can pass no cash-on-delivery amount.
        /// </summary>
        DhlParcelGetPriceResult GetPrice(
            string username,
            string password,
            string sapAccountNumber,
            string productCode,
            DhlPackageType pieceType,
            bool cashOnDelivery,
            int widthCm,
            int lengthCm,
            int heightCm,
            decimal maxWeightPerPieceKg,       
            decimal fixedPackageVolumeM3,
            decimal multiplier,
            decimal? codOrderTotalGrossPLN,    
            decimal cartTotalWeightKg,         
            decimal cartTotalVolumeM3,         
            AddressDto shipperDto,
            AddressDto receiverDto
        );
    }
}
