/*
 * Holds one settable boolean flag, Status, which defaults to false.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Document
{
    public class DocumentHistoryParameterIncludeOption
    {
        public bool Status { get; set; }
    }
}
