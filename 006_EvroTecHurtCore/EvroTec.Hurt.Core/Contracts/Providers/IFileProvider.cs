/*
 * Declares file storage over FileDto records and their copies on the server disk. This covers
 * adding uploaded, synchronized or downloaded files, resolving picture links and absolute paths,
 * resizing and preparing images, and moving files. It also covers removing files from disk, from
 * the database, or records and files absent from the other. Several members take absolute server
 * paths, and ThrowIfPathIsNotSafe takes such a path together with a parent catalog.
 */
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using System;
using System.Collections.Generic;
using System.IO;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IFileProvider
    {
        /// <summary>
        /// Nie korzystać, do wywalenia po przejsciu na nowy obiekt Obrazka
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Obsolete("Nie korzystać, do wywalenia po przejsciu na nowy obiekt Obrazka")]
        Obrazek GetSingle2(int id);

        /// <summary>
        /// versionNumber defaults to null, loadInLowerQuality to true and mobileDevice to false, so
        /// a call with only the id passes loadInLowerQuality true.
        /// </summary>
        string GetPictureLink(int pictureId, string versionNumber = null, bool loadInLowerQuality = true, bool mobileDevice = false);

        FileDto GetSingle(int id);

        int AddUploadedFile(FileToUploadDto fileDto);

        void RemoveFileFromDisk(int fileId);
        /// <summary>
        /// Returns an int, as AddUploadedFile does. AddPhysicalFile instead returns a FileDto and
        /// can skip the database through addToDb set to false.
        /// </summary>
        int AddFile(FileDto fileDto, bool fromSync = false);

        FileDto GetDefaultMissingImageFileDto();

        string GetAbsolutePathOnServer(string filePath, string fileName = "");

        /// <summary>
        /// fileExtensions is a params array, so a caller can list any number of extensions, or
        /// none.
        /// </summary>
        string[] GetPathsOfFilesOlderThanGivenDate(string absoulutePath, bool recursiveSearch, DateTime dateTime, params string[] fileExtensions);

        /// <summary>
        /// Takes raw bytes and two target edge lengths, one for the longer and one for the shorter
        /// edge, and returns a string rather than bytes.
        /// </summary>
        string ResizeImage(Byte[] fileByteArray, string extension, int desiredLengthOfLongerImageEdge, int desiredLengthOfShortedImageEdge);

        Stream HandlePictureToUpload(Stream inputStream, string extension);

        void RemoveNonExistingFiles();

        List<FileDto> GetAllCreatedAutomatically(bool orderById = false);

        Dictionary<string, int> GetFilesFromDirectory(string resourceCatalog);

        FileDto AddPhysicalFile(FileDto file, bool fromSync, bool addToDb = true);

        /// <summary>
        /// repo is optional but sits before the params ids, so to list ids positionally a caller
        /// must first pass a repository or null.
        /// </summary>
        void RemoveFiles(IRepoWrapper repo = null, params int[] ids);

        void RemoveFilesAbsentInDb();

        bool FileIsAPicture(string extension);

        /// <summary>
        /// extension defaults to null and saveFileOnDisc to true, so by default the call asks for
        /// the file to be saved on disc.
        /// </summary>
        FileDto DownloadFileFromLink(string link, string fileName, int elementNumber, string extension = null, bool saveFileOnDisc = true);

        /// <summary>
        /// parentDirectoryName and the params list of directories to ignore may both be omitted.
        /// </summary>
        void RemovePhysicalFiles(string[] absolutePaths, string parentDirectoryName = null, params string[] emptyDirectoriesToIgnore);

        bool RemoveRegistrationFiles(IEnumerable<int> ids);
        int MoveFile(FileDto file, string newDirectory, string newSubDirectory = null);
        FileDto[] GetFilesByPaths(params string[] paths);
        FileDto[] GetFilesByPathAndName(params string[] paths);
        /// <summary>
        /// Signals a rejected path by throwing rather than by a return value, unlike the
        /// bool-returning checks in this contract.
        /// </summary>
        void ThrowIfPathIsNotSafe(string absolutePathOnServer, string parentCatalog);
        bool DoesFileExistsOnDisk(FileDto file);

        /// <summary>
        /// Returns a long. The PDF query below returns a named tuple of width, height and an
        /// orientation flag for a file id.
        /// </summary>
        long GetMaxAllowedContentLengthApi();
        (double Width, double Height, bool Horizontal) GetPDFFileContentSize(int fileId);
    }
}
