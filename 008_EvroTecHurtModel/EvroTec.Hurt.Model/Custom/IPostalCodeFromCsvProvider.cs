/*
 * Contract that answers whether a cart address's postal code appears in a file.
 */
using EvroTec.Hurt.Api.SdkModel.Address;

namespace EvroTec.Hurt.Model.Custom
{
    public interface IPostalCodeFromCsvProvider
    {
        bool IsPostalCodeInFile(AddressDto koszykAdres);
    }
}
