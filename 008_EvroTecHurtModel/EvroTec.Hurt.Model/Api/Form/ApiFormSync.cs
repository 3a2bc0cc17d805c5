/*
 * Shapes a form for synchronisation as a tree: an ApiFormSync holds its fields and its comments,
 * and each comment holds its attached files. Author, assignee and status are each carried as an ID
 * plus a readable name or text, so both forms travel together.
 */
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.Form
{
    public class ApiFormSync
    {
        public long Id { get; set; }
        public long FormTemplateId { get; set; }
        public string Title {get;set; }
        public string Status { get; set; }
        public long CurrentStatusId { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// Nullable, so a form can have no response date yet.
        /// </summary>
        public DateTime? ResponseDate { get; set; }
        public bool Resolved { get; set; }
        public bool Archive { get; set; }
        public long AuthorId { get; set; }
        public string AuthorName { get; set; }
        /// <summary>
        /// Nullable, unlike AuthorId, so a form can have no assigned employee.
        /// </summary>
        public long? AssignedEmployeeId { get; set; }
        public string AssignedEmployeeName { get; set; }
        public List<ApiFormSyncField> Fields { get; set; }
        public List<ApiFormSyncComment> Comments { get; set; }
    }

    public class ApiFormSyncComment
    {
        public long Id { get; set; }
        public long AuthorId { get; set; }
        public string AuthorName { get; set; }
        /// <summary>
        /// Separate flags mark internal comments and comments written by the form's author.
        /// </summary>
        public bool IsInternalComment { get; set; }
        public bool IsAuthorComment { get; set; }
        public string Message { get; set; }
        public DateTime CreatedOn { get; set; }
        public List<ApiFormSyncCommentFile> Files { get; set; }
    }
    public class ApiFormSyncCommentFile
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
    }

    public class ApiFormSyncField
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Value is an array of strings, so one field can carry several values.
        /// </summary>
        public string[] Value { get; set; }
    }
}
