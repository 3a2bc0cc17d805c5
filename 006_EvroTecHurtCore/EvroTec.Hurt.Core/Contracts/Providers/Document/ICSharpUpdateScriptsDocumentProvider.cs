namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    /// <summary>
    /// Provides access to functions that are only needed to update database values according to commit in C# code (uses during deploy process only and can be deleted after)
    /// </summary>
    public interface ICSharpUpdateScriptsDocumentProvider
    {
        /// <summary>
        /// idOffset is int while minId and maxId are long, so the offset can't exceed int range.
        /// </summary>
        void UpdateDocumentStatuses(int idOffset, long minId, long maxId);
    }
}
