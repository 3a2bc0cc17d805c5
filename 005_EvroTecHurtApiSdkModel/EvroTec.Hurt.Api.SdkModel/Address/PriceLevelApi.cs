/*
 * Price level reference that carries only an integer Id.
 */
namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public class PriceLevelApi
    {
        public int Id { get; set; }
    }
}
