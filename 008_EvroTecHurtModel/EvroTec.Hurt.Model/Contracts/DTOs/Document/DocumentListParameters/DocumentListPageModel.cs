/*
 * Paging state for a document list.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class DocumentListPageModel
    {
        /// <summary>
        /// Page numbers below 1 are raised to 1, so 0 or -3 become 1. PageSize is kept as given,
        /// and AllPagesCount stays 0 until it is set.
        /// </summary>
        public DocumentListPageModel(int pageSize, int currentPage)
        {
            PageSize = pageSize;
            CurrentPage = currentPage < 1 ? 1 : currentPage;
        }

        public int CurrentPage { get; set; }
        public int AllPagesCount { get; set; }
        public int PageSize { get; set; }
    }
}
