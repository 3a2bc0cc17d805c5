/*
 * Holds two compile-time string keys, one for active and one for all document forms.
 */
namespace EvroTec.Hurt.Model.Contracts.Contstans
{
    public static class CacheKeys
    {
        public const string ActiveFormsForDocumentsKey = "ActiveFormsForDocuments";
        public const string AllFormsForDocumentsKey = "AllFormsForDocuments";
    }
}
