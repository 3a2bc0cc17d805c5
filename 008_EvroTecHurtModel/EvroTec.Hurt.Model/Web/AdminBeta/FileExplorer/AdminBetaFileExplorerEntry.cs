/*
 * An empty class: it declares no fields, properties or methods.
 */
namespace EvroTec.Hurt.Model.Web.AdminBeta.FileExplorer
{
    public class AdminBetaFileExplorerEntry
    {
    }
}
