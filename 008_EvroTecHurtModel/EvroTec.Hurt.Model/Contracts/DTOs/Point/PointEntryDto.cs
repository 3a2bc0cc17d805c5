/*
 * Records a points entry for a client. It holds how many points, when, by whom and why, the
 * document it came from, and whether it was added manually.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Point
{
    public class PointEntryDto
    {
        public int Id { get; set; }
        public bool IsManualAdded { get; set; }
        public string Description { get; set; }
        public long ClientId { get; set; }
        public decimal PointsCount { get; set; }
        public DateTime Date { get; set; }
        public string Author { get; set; }
        public long DocumentId { get; set; }
        public DocumentDto Document { get; set; }
        public PointEntryDto()
        {
            
        }
        /// <summary>
        /// Sets every field except Id and Document, which stay at their defaults; isManualAdded is
        /// false unless passed.
        /// </summary>
        public PointEntryDto(long clientId, decimal pointsCount, DateTime date, string author, string description, long documentId, bool isManualAdded = false)
        {
            ClientId = clientId;
            PointsCount = pointsCount;
            Date = date;
            Author = author;
            Description = description;
            DocumentId = documentId;
            IsManualAdded = isManualAdded;
        }
    }
}
