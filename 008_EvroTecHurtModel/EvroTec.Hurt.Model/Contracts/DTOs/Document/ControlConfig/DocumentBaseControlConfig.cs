/*
 * Base display settings shared by the document configs: status and notes flags, an optional
 * additional column's pattern and name, and document status ids.
 */
using EvroTec.Hurt.Model.Enums.Document;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.ControlConfig
{
    public class DocumentBaseControlConfig
    {
        public bool ShowStatus { get; set; }
        public bool ShowNotes { get; set; }
        public string? AdditionalColumnLiquidPattern { get; set; }
        public string? AdditionalColumnName { get; set; }
        public long[] DocumentStatusIds { get; set; }
    }
}
