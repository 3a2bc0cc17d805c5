/*
 * Holds three settable boolean flags, Document, Product and Unit, each false by default.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Document
{
    public class DocumentProductIncludeOption
    {
        public bool Document { get; set; }
        public bool Product { get; set; }
        public bool Unit { get; set; }
    }
}
