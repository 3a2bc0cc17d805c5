/*
 * Exception for a rejected CSV import that carries an AdminBetaCsvImportStatus beside its message;
 * callers can read that status from ImportResult.
 */
using System;
using System.Security.Permissions;
using EvroTec.Hurt.Model.Enums.AdminBeta.CsvImport;

namespace EvroTec.Hurt.Model.Exceptions
{
    public class InvalidCsvFileProvidedException : Exception
    {
        public InvalidCsvFileProvidedException(string message, AdminBetaCsvImportStatus importResult)
            : base(message)
        {
            ImportResult = importResult;
        }

        public AdminBetaCsvImportStatus ImportResult { get; set; }
    }
}
