/*
 * Holds two settable boolean flags, File and Product, both false until a caller sets them.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.File
{
    public class ProductFileIncludeOptions
    {
        public bool File { get; set; }
        public bool Product { get; set; }
    }
}
