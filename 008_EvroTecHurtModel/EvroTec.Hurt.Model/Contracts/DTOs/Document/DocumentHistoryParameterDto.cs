/*
 * Records one note or status change for a document, stamped with the time it was created.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentHistoryParameterDto
    {
        public DocumentHistoryParameterDto()
        {
            // Uses local time through DateTime.Now; the second constructor chains to this(), so
            // both constructors get the stamp.
            DateOfSend = DateTime.Now;
        }

        public DocumentHistoryParameterDto(long documentId, string note, long? statusId) : this()
        {
            DocumentId = documentId;
            Value = note;
            StatusId = statusId;
        }

        public int Id { get; set; }
        public long DocumentId { get; set; }
        public string Value { get; set; }
        public DateTime DateOfSend { get; set; }
        public long? StatusId { get; set; }
        public DocumentStatusDto Status { get; set; }
    }
}
