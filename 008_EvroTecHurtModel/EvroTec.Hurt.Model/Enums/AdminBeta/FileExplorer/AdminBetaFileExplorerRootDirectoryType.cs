/*
 * Root directories the admin file explorer can open: images, custom templates and system views.
 */
namespace EvroTec.Hurt.Model.Enums.AdminBeta.FileExplorer
{
    public enum AdminBetaFileExplorerRootDirectoryType
    {
        Images,
        CustomTemplates,
        SystemViews
    }
}
