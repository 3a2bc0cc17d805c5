/*
 * Holds three independent boolean flags: Document, Product and Unit.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Order
{
    public class DocumentProductIncludeOption
    {
        public bool Document { get; set; }
        public bool Product { get; set; }
        public bool Unit { get; set; }
    }
}
