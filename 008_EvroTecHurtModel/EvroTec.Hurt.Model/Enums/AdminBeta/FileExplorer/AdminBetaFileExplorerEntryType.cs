/*
 * Kinds of entry in the admin file explorer: a directory or one of five file categories.
 */
namespace EvroTec.Hurt.Model.Enums.AdminBeta.FileExplorer
{
    public enum AdminBetaFileExplorerEntryType
    {
        Directory,
        TextFile,
        Image,
        Video,
        Music,
        Archive,
    }
}
