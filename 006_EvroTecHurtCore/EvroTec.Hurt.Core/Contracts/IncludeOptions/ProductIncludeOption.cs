/*
 * Holds one settable boolean flag, ProductUnits, which defaults to false.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions
{
    public class ProductIncludeOption
    {
        public bool ProductUnits { get; set; }
    }
}
