/*
 * Courier waybill for a document, flagged by whether it came from the ERP.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class WaybillDto
    {
        public long DocumentId { get; set; }
        public long CourierId { get; set; }
        public string CourierName { get; set; }
        public string LetterNumber { get; set; }
        public string Link { get; set; }
        public bool FromERP { get; set; }

        public WaybillDto()
        {
        }

        /// <summary>
        /// Sets neither CourierName nor Link, so both stay null.
        /// </summary>
        public WaybillDto(long documentId, long courierId, string letterNumber, bool fromErp)
        {
            DocumentId = documentId;
            CourierId = courierId;
            LetterNumber = letterNumber;
            FromERP = fromErp;
        }

        /// <summary>
        /// Returns only the letter number when CourierName is null or empty, otherwise "name:
        /// number"; for example, CourierName "Courier" and LetterNumber "123" give "Courier: 123".
        /// </summary>
        public override string ToString()
        {
            if (String.IsNullOrEmpty(CourierName))
            {
                return LetterNumber;
            }
            return $"{CourierName}: {LetterNumber}";
        }
    }
}
