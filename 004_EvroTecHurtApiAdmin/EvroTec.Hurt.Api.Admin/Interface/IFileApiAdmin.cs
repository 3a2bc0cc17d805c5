/*
 * Declares file operations: a list read, a long size limit, DB deletion by int ids that returns
 * ApiError entries, and disc deletion by relative paths. It also has batch and single FileSyncDto
 * adds and a per-catalog map from string to int.
 */
using EvroTec.Hurt.Api.SdkModel.Error;
using EvroTec.Hurt.Api.SdkModel.File;
using EvroTec.Hurt.Api.SdkModel.Sync.File;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IFileApiAdmin
    {
        List<FileApi> Get();
        long GetMaxFileSize();
        List<ApiError> DeleteFilesFromDb(List<int> ids);
        void DeleteFilesFromDisc(List<string> relativePaths);
        List<FileApi> AddFiles(List<FileApi> files);
        FileApi AddLargeFile(FileSyncDto file);
        Dictionary<string, int> GetFilesFromCatalog(string catalog);
    }
}
