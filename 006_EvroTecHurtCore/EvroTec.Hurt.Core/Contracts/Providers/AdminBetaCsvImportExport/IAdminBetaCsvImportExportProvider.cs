/*
 * Declares CSV import and export for admin tables built on CsvHelper, plus a date parsing helper.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.AdminBetaCsvImportExport;

using System;
using System.Collections.Generic;
using System.IO;
using CsvHelper;
using EvroTec.Hurt.Model.Contracts.CSVModels;

public interface IAdminBetaCsvImportExportProvider
{
    /// <summary>
    /// csvValidation is called with the CsvReader and an int and returns a string array. The result
    /// is an array of AdminBetaImportStatusModel wrapping TModel.
    /// </summary>
    AdminBetaImportStatusModel<TModel>[] CreateModelFromCsvFile<TModel>(Stream stream, string contentType, int languageId, Func<CsvReader, int, string[]> csvValidation);

    byte[] ExportToCsvFile<TModel>(List<TModel> csvModels);

    /// <summary>
    /// The bool is the outcome, and the parsed value comes back through dateTimeResult.
    /// </summary>
    bool ParseStringToDateTime(string dateTime, out DateTime dateTimeResult);
}
