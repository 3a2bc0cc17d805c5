/*
 * Declares file uploads: validating a stream into a FileToUploadDto for a TypUploadu, saving it
 * with an int result, and reading the AllowedFilesAttribute for an upload type.
 */
#region

using System.IO;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IUploadProvider
{
    string UploadUrlBasePath { get; }

    /// <summary>
    /// contentLength is an int, so any size passed is limited to the int range.
    /// </summary>
    FileToUploadDto ReturnValidFileToUpload(TypUploadu uploadType, Stream inputStream, int contentLength, string fileName);

    int UploadFile(FileToUploadDto file);

    AllowedFilesAttribute GetAllowedFilesAttribute(TypUploadu uploadType);
}
