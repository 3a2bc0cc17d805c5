using EvroTec.Hurt.Model.Extensions;
using System;
using System.Web;

namespace EvroTec.Hurt.Helpers
{
    public static class PlikiHelper
    {
        public static string GetRelativePath(string fullPath, string basePath, bool decode = true)
        {
            //Wysiwyg przycina końcowy \ lub / naliezy to uwzględnic
            if (!basePath.EndsWith("\\"))
            {
                // MakeRelativeUri treats a last segment without a trailing separator as a file.
                // For base "C:\a\b" and file "C:\a\b\c.txt" that would give "b/c.txt" instead of
                // "c.txt".
                basePath = $"{basePath}\\";
            }

            // Make them absolute.
            var bURI = new Uri(basePath);
            var pURI = new Uri(fullPath);

            // Get the other one relative to this one. Then swap the slashes.
            var relPath = bURI.MakeRelativeUri(pURI).ToString().ZamienBackslashNaSlash();

            // The result always starts with "/", for example "/img/x.png".
            if (!relPath.StartsWith("/"))
                relPath = "/" + relPath;

            // MakeRelativeUri escapes characters such as spaces as %20, and decoding restores
            // them. UrlDecode also turns '+' into a space.
            if (decode)
                relPath = HttpUtility.UrlDecode(relPath);

            return relPath;
        }
    }
}
