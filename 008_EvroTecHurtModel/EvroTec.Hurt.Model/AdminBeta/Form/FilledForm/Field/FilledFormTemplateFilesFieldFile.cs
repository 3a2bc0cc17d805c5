/*
 * Describes one file of a files field by its relative path, file name and size.
 */
namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field
{
    public class FilledFormTemplateFilesFieldFile
    {
        public string RelativePath { get; set; }

        public string FileName { get; set; }

        public long Size { get; set; }
    }
}
