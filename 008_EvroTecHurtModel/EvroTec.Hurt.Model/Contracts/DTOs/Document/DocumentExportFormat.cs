/*
 * Describes one export format: its name, path, file extensions and optional encoding, plus derived
 * display names. FriendlyName replaces underscores with spaces. When an encoding is present, the
 * enum member's name is appended after a dash, so "Csv_Full" becomes "Csv Full-" followed by that
 * name.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentExportFormat
    {
        public DocumentExportFormat(string name, string path,string extensions, KodowaniePlikow? encoding)
        {
            Name = name;
            Path = path;
            Extensions = extensions;
            Encoding = encoding;
        }

        public string Name { get; set; }
        /// <summary>
        /// Throws NullReferenceException when Name is null, because Replace is called on it.
        /// </summary>
        public string FriendlyName => Name.Replace("_", " ");

        public string FriendlyNameWithEncoding =>
            Encoding.HasValue ? $"{FriendlyName}-{Encoding}" : FriendlyName;

        public string Extensions { get; set; }
        public string Path { get; set; }
        public KodowaniePlikow? Encoding { get; set; }

        public string NameWithEncoding => Encoding.HasValue ? $"{Name}-{Encoding}" : Name;
    }
}
