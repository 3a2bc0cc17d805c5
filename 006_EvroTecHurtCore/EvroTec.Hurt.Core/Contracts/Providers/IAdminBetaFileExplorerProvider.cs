using System.Collections.Generic;
using System.IO;
using EvroTec.Hurt.Model.Enums.AdminBeta.FileExplorer;
using EvroTec.Hurt.Model.Web.AdminBeta.FileExplorer;
using EvroTec.Hurt.Model.Web.AdminBeta.FileExplorer.DirectoryConfig;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  /// <summary>
  /// Every operation is scoped by rootDirectoryType plus a path inside that root. Most methods take
  /// the folder as subDirectory and the item as a bare name within it. The move methods instead
  /// take relative paths for source and destination. CreateFile takes the name and the extension
  /// separately, while UpdateFile and RenameFile take a single name. PickFile returns an int id,
  /// and that id is what ReadFileById expects. Many parameters are adjacent strings, so passing
  /// them in the wrong order still compiles.
  /// </summary>
  public interface IAdminBetaFileExplorerProvider
  {
    /// <summary>
    /// Gets a directory entries, a list of child directories and files within a given directory. It is possible to specify exact subdirectory inside the root directory to get only its entries.
    /// </summary>
    AdminBetaFileExplorerEntry[] GetDirectoryEntries(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory);

    /// <summary>
    /// Gets a directory configuration for a given root directory.
    /// </summary>
    AdminBetaFileExplorerDirectoryConfig GetDirectoryConfig(AdminBetaFileExplorerRootDirectoryType rootDirectoryType);

    /// <summary>
    /// Creates a directory.
    /// </summary>
    void CreateDirectory(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string directoryToCreateName);

    /// <summary>
    /// Renames a directory.
    /// </summary>
    void RenameDirectory(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string oldDirectoryName, string newDirectoryName);

    /// <summary>
    /// Moves a directory.
    /// </summary>
    /// <param name="rootDirectoryType"></param>
    /// <param name="sourceDirectoryRelativePath"></param>
    /// <param name="destinationDirectoryRelativePath"></param>
    void MoveDirectory(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string sourceDirectoryRelativePath, string destinationDirectoryRelativePath);

    /// <summary>
    /// Deletes a directory.
    /// </summary>
    void DeleteDirectory(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string directoryToDeleteName);

    /// <summary>
    /// Saves a file from input stream.
    /// </summary>
    void UploadFile(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string uploadedFileName, Stream inputStream);

    /// <summary>
    /// Creates a file.
    /// </summary>
    void CreateFile(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string fileToCreateName, string fileToCreateExtension, string fileToCreateContents);

    /// <summary>
    /// Updates a file.
    /// </summary>
    void UpdateFile(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string fileToUpdateName, string fileToUpdateContents);

    /// <summary>
    /// Renames a file.
    /// </summary>
    void RenameFile(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string oldFileName, string newFileName);

    /// <summary>
    /// Moves a file.
    /// </summary>
    void MoveFile(
      AdminBetaFileExplorerRootDirectoryType rootDirectoryType,
      string subDirectory,
      string fileToMoveName,
      string destinationFileDirectoryRelativePath);

    /// <summary>
    /// Deletes a file.
    /// </summary>
    void DeleteFile(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string fileToDeleteName);

    /// <summary>
    /// Reads a text stored in file.
    /// </summary>
    AdminBetaFileExplorerEntry ReadFile(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string fileToReadName);

    /// <summary>
    /// File extensions dictionary for select controls.
    /// </summary>
    Dictionary<string, string> GetTextFileExtensionsDictionary();

    /// <summary>
    /// Picks file (image) and returns its id.
    /// </summary>
    int PickFile(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string fileToPickName);

    /// <summary>
    /// Gets image file by specified id.
    /// </summary>
    AdminBetaFileExplorerEntry ReadFileById(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, int fileId);

    /// <summary>
    /// Prepares file to return it: download.
    /// </summary>
    string DownloadFile(AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string subDirectory, string fileToDownloadName);
  }
}
