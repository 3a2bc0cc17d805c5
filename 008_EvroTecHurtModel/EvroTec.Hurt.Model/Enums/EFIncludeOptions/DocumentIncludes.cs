/*
 * Names related data to load with a document; values 1, 10, 30.
 */
namespace EvroTec.Hurt.Model.Enums.EFIncludeOptions
{
    public enum DocumentInludes
    {
        Items =1, RelatedDocuments = 10, ErpDocumentConnectorForOrder = 30
    }
}
