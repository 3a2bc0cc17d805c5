/*
 * Holds two boolean flags, Addresses and Products, each false by default.
 */
namespace EvroTec.Hurt.Model.Api.IncludeOption
{
    public class FilterOrderDocumentIncludeOptionApi
    {
        public bool Addresses { get; set; }
        public bool Products { get; set; }
    }
}
