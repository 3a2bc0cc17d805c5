using System;
using System.Linq;

namespace EvroTec.Hurt.Model.Enums.AdminBeta.CsvImport
{
    /// <summary>
    /// Enum AdminBetaCsvImportStatus
    /// 
    /// If the import fails, the status will be different from "ImportSuccess"
    /// </summary>
    public enum AdminBetaCsvImportStatus
    {
        /// <summary>
        /// Implicitly 0, so a default-initialized status equals ImportSuccess.
        /// </summary>
        ImportSuccess,
        WrongFileContentType,

        WrongHeader
    }
}
