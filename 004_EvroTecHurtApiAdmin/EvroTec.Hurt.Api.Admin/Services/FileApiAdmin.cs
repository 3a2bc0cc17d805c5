/*
 * Extends the customer file service with admin file operations on the api3/file routes. Records
 * are listed, and added with a batch limit of 100. They are removed from the database by int id,
 * which returns the ApiError list the executor gives back. Files on disk are removed by relative
 * path instead. A single large file is uploaded from local disk with its metadata in headers, and
 * the first item of the response is returned.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Error;
using EvroTec.Hurt.Api.SdkModel.File;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Sync.File;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class FileApiAdmin : FileApiCustomer, IFileApiAdmin
    {
        public FileApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public List<FileApi> Get()
        {
            return _evrotecExecutor.Get<FileApi>("api3/file").Items;
        }

        public long GetMaxFileSize()
        {
            // TryParse leaves value at 0 when the response is null or not a whole number. A result
            // of 0 therefore cannot tell a real zero from an unreadable response.
            long.TryParse(_evrotecExecutor.GetSerializedData("api3/file/maxFileSize"), out var value);

            return value;
        }

        public List<ApiError> DeleteFilesFromDb(List<int> ids)
        {
            return _evrotecExecutor.Delete<int,ApiError>("api3/file", ids, 1000);
        }

        public void DeleteFilesFromDisc(List<string> relativePaths)
        {
            _evrotecExecutor.Delete("api3/file/paths", relativePaths, 1000);
        }

        /// <summary>
        /// The catalog text is placed into the path unchanged, and the string-to-int map comes
        /// straight from the executor.
        /// </summary>
        public Dictionary<string, int> GetFilesFromCatalog(string catalog)
        {
            return _evrotecExecutor.Get<string, int>($"api3/file/directory/{catalog}");
        }

        public List<FileApi> AddFiles(List<FileApi> files)
        {
            return _evrotecExecutor.Post<FileApi, FileApi>("api3/file", files, 100);
        }

        public FileApi AddLargeFile(FileSyncDto file)
        {
            // Path and LocalName locate the file on this machine, while the headers carry FileName
            // and the same Path. Path.Combine throws if either part is null.
            var localPath = Path.Combine(file.Path, file.LocalName);
            // Null values become empty strings. GetExtension keeps the dot, so report.pdf gives
            // .pdf. FileType is sent as its integer value, or as empty when unset.
            var header = new Dictionary<string, string> 
                { 
                    { "fileName", file.FileName ?? "" }, 
                    { "path", file.Path ?? "" }, 
                    { "extension", Path.GetExtension(file.FileName) ?? "" },
                    { "fileType", file.FileType.HasValue ? ((int)file.FileType.Value).ToString() : "" }
                };
            
            // FirstOrDefault yields null when the response has no items.
            return _evrotecExecutor.PostFile<FileApi>("api3/file/large", localPath, header).FirstOrDefault();
        }
    }
}
