/*
 * An empty class with no members, so its instances carry no data.
 */
namespace EvroTec.Hurt.Model.Web.AdminBeta.FileExplorer.DirectoryConfig
{
    public class AdminBetaFileExplorerDirectoryConfig
    {
    }
}
