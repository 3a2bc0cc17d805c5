/*
 * Describes one task: its target type name, string-valued dynamic parameters, order, an optional
 * parent id and parent type, required and deleted flags, the task kind, a comment and a block
 * reason.
 */
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class TaskDto
    {
        public int Id { get; set; }
        public string TargetType { get; set; }
        public Dictionary<string, string> DynamicParameters { get; set; }
        public int ModuleOrder { get; set; }
        public int? ParentId { get; set; }
        public bool ModuleRequired { get; set; }
        public bool Deleted { get; set; }
        public string ParentType { get; set; }
        public TypZadania TaskType { get; set; }
        public string Comment { get; set; }
        public string BlockReason { get; set; }
    }
}
