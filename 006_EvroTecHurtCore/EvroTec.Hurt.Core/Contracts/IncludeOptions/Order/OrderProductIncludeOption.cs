/*
 * Holds three settable boolean flags, Order, Product and Unit, each false by default.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Order
{
    public class OrderProductIncludeOption
    {
        public bool Order { get; set; }
        public bool Product { get; set; }
        public bool Unit { get; set; }
    }
}
