/*
 * Holds one settable boolean flag, File, which defaults to false.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Order
{
    public class OrderFileIncludeOption
    {
        public bool File { get; set; }
    }
}
